/*
 * Builds a summary for the phone interface by formatting the request's query date into a SQL text
 * held in the string resources, running it against the database named in the request, and
 * flattening the resulting DataSet into a name-to-value dictionary. Nine entries are column values
 * copied as strings, each behind a row-count check so that a short result gives an empty string
 * rather than an indexing error. A final entry holds one of the result tables whole.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using log4net.Repository.Hierarchy;
using System.IO;
using Ionic.Zip;
using System.IO.Compression;
using Newtonsoft.Json;
using Model;
using SpenTime = System.Int32;
using Key_id = System.Int32;
using CurUserId = System.Int32;
using name = System.String;
using xiangname = System.String;
using Newtonsoft.Json.Linq;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// A new dictionary is built on each call. Scalar entries hold strings and the last entry
        /// holds a DataTable, so callers must cast each value by its key.
        /// </summary>
        public override Dictionary<name, object> GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject m)
        { 
            DataSet dsA = new DataSet();
            Dictionary<name, object> re = new Dictionary<name, object>();
            string where = string.Empty;
            where = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(7391062), m.queryDate);
            // The query runs on the helper chosen by m.DbName, and its result replaces the empty
            // DataSet created above.
            dsA = Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(Holders.ObjectTextFormatter.Format(where));
            // re2 refers to the same dictionary as re, so the entry added through it appears in
            // the returned result.
            Dictionary<name, object> re2 = re;
            string nameA = Holders.StringResources.GetString(5002396);
            string str;
            // When the row count does not exceed the constant threshold, the entry becomes an
            // empty string, so the key is still present; the ternaries below apply the same guard.
            if (dsA.Tables[Holders.IntConstants.Get(310544)].Rows.Count <= Holders.IntConstants.Get(310548))
            {
                str = "";
            }
            else
            {
                str = Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310552)].Rows[Holders.IntConstants.Get(310556)][Holders.StringResources.GetString(5002396)]);
            }
            re2.Add(nameA, str);
            // Each Add repeats that guard for another column. Dictionary.Add throws
            // ArgumentException if two resource keys resolve to the same string.
            re.Add(Holders.StringResources.GetString(5002421), dsA.Tables[Holders.IntConstants.Get(310560)].Rows.Count > Holders.IntConstants.Get(310564) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310568)].Rows[Holders.IntConstants.Get(310572)][Holders.StringResources.GetString(5002421)]) : "");
            re.Add(Holders.StringResources.GetString(5002446), dsA.Tables[Holders.IntConstants.Get(310576)].Rows.Count > Holders.IntConstants.Get(310580) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310584)].Rows[Holders.IntConstants.Get(310588)][Holders.StringResources.GetString(5002446)]) : "");
            re.Add(Holders.StringResources.GetString(5002471), dsA.Tables[Holders.IntConstants.Get(310592)].Rows.Count > Holders.IntConstants.Get(310596) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310600)].Rows[Holders.IntConstants.Get(310604)][Holders.StringResources.GetString(5002471)]) : "");
            re.Add(Holders.StringResources.GetString(4596872), dsA.Tables[Holders.IntConstants.Get(310608)].Rows.Count > Holders.IntConstants.Get(310612) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310616)].Rows[Holders.IntConstants.Get(310620)][Holders.StringResources.GetString(4596872)]) : "");
            re.Add(Holders.StringResources.GetString(5002496), dsA.Tables[Holders.IntConstants.Get(310624)].Rows.Count > Holders.IntConstants.Get(310628) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310632)].Rows[Holders.IntConstants.Get(310636)][Holders.StringResources.GetString(5002496)]) : "");
            re.Add(Holders.StringResources.GetString(5002511), dsA.Tables[Holders.IntConstants.Get(310640)].Rows.Count > Holders.IntConstants.Get(310644) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310648)].Rows[Holders.IntConstants.Get(310652)][Holders.StringResources.GetString(5002511)]) : "");
            re.Add(Holders.StringResources.GetString(5002524), dsA.Tables[Holders.IntConstants.Get(310656)].Rows.Count > Holders.IntConstants.Get(310660) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310664)].Rows[Holders.IntConstants.Get(310668)][Holders.StringResources.GetString(5002524)]) : "");
            re.Add(Holders.StringResources.GetString(5002547), dsA.Tables[Holders.IntConstants.Get(310672)].Rows.Count > Holders.IntConstants.Get(310676) ? Convert.ToString(dsA.Tables[Holders.IntConstants.Get(310680)].Rows[Holders.IntConstants.Get(310684)][Holders.StringResources.GetString(5002547)]) : "");
            // The DataTable object itself is stored here with no row-count check, so an empty
            // table is returned as it is.
            re.Add(Holders.StringResources.GetString(5002564), dsA.Tables[Holders.IntConstants.Get(310688)]);
            return re;
        }
    }
}

/*
 * Builds the B-type business statistics from SQL texts stored in StringResources. It always
 * queries the connection chosen by model.ugid and escapes uid, ulevel and gid before splicing them
 * in. GetBTypeBusinessReport concatenates one query and reads first-row values from two tables of
 * the resulting DataSet. It then runs a second formatted query for a third value and returns all
 * three as strings in a dictionary. GetBTypeBusinessThirtyDayReport splices a GetMoreLikes
 * condition on gid into a format string and returns the first result table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using System.Data;
using DBUtility;
using Newtonsoft.Json;
using System.Web;
using System.Xml.Serialization;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        #region 统计相关
        /// <summary>
        /// 获取报送B类情况
        /// </summary>
        public override Dictionary<string, object> GetBTypeBusinessReport(Model.JsonClass.GetBTypeBusinessReportObject model)
        {
            Dictionary<string, object> datatable = new Dictionary<string, object>();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            // All three results start as resource 22585, and that value reaches the dictionary
            // whenever a query returns no row.
            string orderst = Holders.StringResources.GetString(22585);
            string receiveorderst = Holders.StringResources.GetString(22585);
            string issuedorderst = Holders.StringResources.GetString(22585);

            string fileCode = "";
            string ORDER4 = "";

            // ORDER4 and fileCode are fixed fragments shared by both queries of this method and by
            // the thirty-day report.
            ORDER4 = Holders.StringResources.GetString(8572233);
            fileCode = Holders.StringResources.GetString(8572547);
            // Fixed fragments alternate with the two shared fragments and the escaped uid, ulevel
            // and gid. The slot order is the order of the final SQL text.
            string[] @params = new string[Holders.IntConstants.Get(329152)];
            @params[Holders.IntConstants.Get(329156)] = Holders.StringResources.GetString(8572608);
            @params[Holders.IntConstants.Get(329160)] = ORDER4;
            @params[Holders.IntConstants.Get(329164)] = Holders.StringResources.GetString(8572778);
            @params[Holders.IntConstants.Get(329168)] = fileCode;
            @params[Holders.IntConstants.Get(329172)] = Holders.StringResources.GetString(6259536);
            @params[Holders.IntConstants.Get(329176)] = EscapeSql(model.uid);
            @params[Holders.IntConstants.Get(329180)] = Holders.StringResources.GetString(6317751);
            @params[Holders.IntConstants.Get(329184)] = EscapeSql(model.ulevel);
            @params[Holders.IntConstants.Get(329188)] = Holders.StringResources.GetString(6317786);
            @params[Holders.IntConstants.Get(329192)] = EscapeSql(model.gid);
            @params[Holders.IntConstants.Get(329196)] = Holders.StringResources.GetString(8572998);
            string strsql = string.Concat(@params);
            // Both checks below index into this DataSet, so it must hold a table at each constant
            // index they use, or Tables[...] throws.
            ds = Holders.DtHelper.GetWebSQLHelper(model.ugid).Query(strsql);

            if (ds.Tables[Holders.IntConstants.Get(329200)].Rows.Count > Holders.IntConstants.Get(329204))
            {
                // Only the first row's value in the named column is used, and Convert.ToString
                // turns DBNull into an empty string.
                orderst = Convert.ToString(ds.Tables[Holders.IntConstants.Get(329208)].Rows[Holders.IntConstants.Get(329212)][Holders.StringResources.GetString(4996010)]);
            }
            if (ds.Tables[Holders.IntConstants.Get(329216)].Rows.Count > Holders.IntConstants.Get(329220))
            {
                receiveorderst = Convert.ToString(ds.Tables[Holders.IntConstants.Get(329224)].Rows[Holders.IntConstants.Get(329228)][Holders.StringResources.GetString(1469262)]);
            }
            else
            {
                receiveorderst = Holders.StringResources.GetString(22585);
            }

            // The second query's template takes fileCode, uid, ulevel and gid as {0} to {3}.
            string sqlFormat = Holders.StringResources.GetString(8573438);
            object[] args = new object[Holders.IntConstants.Get(329232)];
            args[Holders.IntConstants.Get(329236)] = fileCode;
            args[Holders.IntConstants.Get(329240)] = EscapeSql(model.uid);
            args[Holders.IntConstants.Get(329244)] = EscapeSql(model.ulevel);
            args[Holders.IntConstants.Get(329248)] = EscapeSql(model.gid);
            strsql = string.Format(sqlFormat, args);
            // Only the first table of the second query is read, and only its first row's value in
            // the named column.
            dt = Holders.DtHelper.GetWebSQLHelper(model.ugid).Query(strsql).Tables[Holders.IntConstants.Get(329252)];

            if (dt.Rows.Count > Holders.IntConstants.Get(329256))
            {
                issuedorderst = Convert.ToString(dt.Rows[Holders.IntConstants.Get(329260)][Holders.StringResources.GetString(4997851)]);
            }
            // Keys are the same column names the values were read from, so a client reads each
            // figure by its source column. The three keys must differ, because Dictionary.Add
            // throws on a duplicate.
            datatable.Add(Holders.StringResources.GetString(4996010), orderst);
            datatable.Add(Holders.StringResources.GetString(1469262), receiveorderst);
            datatable.Add(Holders.StringResources.GetString(4997851), issuedorderst);
            return datatable;
        }
        /// <summary>
        /// 获取报送B类三十天情况
        /// </summary>
        public override DataTable GetBTypeBusinessThirtyDayReport(Model.JsonClass.GetBTypeBusinessReportObject model)
        {
            Dictionary<string, object> datatable = new Dictionary<string, object>();
            string fileCode = "";
            string ORDER4 = "";
            string whcz = "";
            // The GetMoreLikes condition on gid is joined into the template text itself, between
            // its two halves, rather than passed as a format argument.
            whcz = whcz + this.GetMoreLikes(Holders.StringResources.GetString(6321052), model.gid);
            fileCode = Holders.StringResources.GetString(8572547);
            ORDER4 = Holders.StringResources.GetString(8572233);
            // Arguments here run uid, ulevel, ORDER4, fileCode, unlike the other report's
            // template. The {n} slots of these two resources must match this order.
            string sqlFormat = Holders.StringResources.GetString(8577132) + whcz + Holders.StringResources.GetString(8578582);
            object[] args = new object[Holders.IntConstants.Get(329264)];
            args[Holders.IntConstants.Get(329268)] = EscapeSql(model.uid);
            args[Holders.IntConstants.Get(329272)] = EscapeSql(model.ulevel);
            args[Holders.IntConstants.Get(329276)] = ORDER4;
            args[Holders.IntConstants.Get(329280)] = fileCode;
            string strsql = string.Format(sqlFormat, args);
            // Only the first table of the result is returned.
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(model.ugid).Query(strsql).Tables[Holders.IntConstants.Get(329284)];
            return dt;
        }
        #endregion
    }
}

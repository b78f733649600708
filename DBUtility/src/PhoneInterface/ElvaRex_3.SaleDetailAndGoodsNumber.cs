/*
 * Builds three report queries from resource-held SQL fragments and splices in caller filters
 * escaped by EscapeSqlText. Each query runs through a DBHelperFactory helper chosen by the model's
 * cfdm. GetSaleDetaillxReport formats a date range and optional filters into one template and
 * copies two summary cells into the caller's list. GetATypeTotalDetailList records a total on the
 * model through SetTotalObject, then runs a paged query. GetGoodsNumber joins fixed fragments,
 * plus one that depends on a system parameter. Each call creates fresh helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Web.Configuration;
using Ionic.Zip;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        #region hisSale

        public override DataTable GetSaleDetaillxReport(GetPTypeHistorySaleReportObject m,ref List<string> list)
        {
            string Sql = string.Empty;
            string issmQuery = string.Empty;
            string sqlQurey = string.Empty; string stypeFilter = string.Empty;
            DataSet ds = new DataSet();
            // GetBaseParam is called twice with the same cfdm and shandh but different resource
            // pairs, and both results are appended to issmQuery, which later fills one template
            // slot.
            issmQuery = issmQuery + GetBaseParam(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            issmQuery = issmQuery + GetBaseParam(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            // The date clause is built by joining this array in slot order. The slot given
            // sqlQurey receives it while it is still empty, so it adds nothing around startDate
            // and endDate.
            string[] parmsNew = new string[IntConstants.Get(304824)];
            parmsNew[IntConstants.Get(304828)] = sqlQurey;
            parmsNew[IntConstants.Get(304832)] = StringResources.GetString(4550199);
            parmsNew[IntConstants.Get(304836)] = m.startDate;
            parmsNew[IntConstants.Get(304840)] = StringResources.GetString(4455930);
            parmsNew[IntConstants.Get(304844)] = m.endDate;
            parmsNew[IntConstants.Get(304848)] = StringResources.GetString(28787);
            sqlQurey = string.Concat(parmsNew);
            stypeFilter = stypeFilter + getChildrenSql(StringResources.GetString(4470025), StringResources.GetString(4556224), m.flag);
            // Each optional filter turns the emptiness of its field into 1 or 0 and appends its
            // escaped clause only when that flag equals the constant.
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(304852))
            {
                sqlQurey = sqlQurey + StringResources.GetString(4550290) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(304856))
            {
                sqlQurey = sqlQurey + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(304860))
            {
                sqlQurey = sqlQurey + StringResources.GetString(4292714) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            string sqlFormat = StringResources.GetString(7169052);
            object[] formatArgs = new object[IntConstants.Get(304864)];
            formatArgs[IntConstants.Get(304868)] = issmQuery;
            formatArgs[IntConstants.Get(304872)] = GetParamValue(StringResources.GetString(25260), StringResources.GetString(4560341));
            formatArgs[IntConstants.Get(304876)] = stypeFilter;
            formatArgs[IntConstants.Get(304880)] = sqlQurey;
            Sql = string.Format(sqlFormat, formatArgs);
            ds = new DBHelperFactory().CreateDBHelper(m.cfdm).Query(DBValueConvertHelp.ToString(Sql));

            // List.Insert throws if the index exceeds the list's count, and reading the row throws
            // if the table has no rows, so an empty result fails before any table is returned.
            list.Insert(IntConstants.Get(304884), DBValueConvertHelp.ToString(ds.Tables[IntConstants.Get(304888)].Rows[IntConstants.Get(304892)][StringResources.GetString(4556194)]));
            list.Insert(IntConstants.Get(304896), DBValueConvertHelp.ToString(ds.Tables[IntConstants.Get(304900)].Rows[IntConstants.Get(304904)][StringResources.GetString(4556207)]));
            return ds.Tables[IntConstants.Get(304908)];
        }


        public override DataTable GetATypeTotalDetailList(GetATypeTotalDetailReportRootObject model)
        {
            string Sql = string.Empty;
            string issmQuery = "";
            DataTable table = new DataTable();
            issmQuery = issmQuery + GetBaseParam(model.cfdm, StringResources.GetString(4440967), StringResources.GetString(7173212), model.shandh);
            Sql = StringResources.GetString(4543015) + EscapeSqlText(model.stype) + StringResources.GetString(18361);
            table = new DBHelperFactory().CreateDBHelper(model.cfdm).Query(Sql).Tables[IntConstants.Get(304912)];
            // The model's total is set only when the first query's row count exceeds the constant;
            // otherwise it is left as it was.
            if (table.Rows.Count > IntConstants.Get(304916))
            {
                SetTotalObject(model, DBValueConvertHelp.ToString(table.Rows[IntConstants.Get(304920)][IntConstants.Get(304924)]));
            }
            // issmQuery is concatenated into the format string itself, not passed as an argument,
            // so any brace it contains is read as a format item and an unmatched one makes
            // string.Format throw.
            Sql = string.Format(StringResources.GetString(7173233) + issmQuery + StringResources.GetString(7177737), model.PageIndex, model.PageSize, EscapeSqlText(model.stype));
            return new DBHelperFactory().CreateDBHelper(model.cfdm).Query(Sql).Tables[IntConstants.Get(304928)];
        }

        public override DataTable GetGoodsNumber(GetGoodsNumberRootObject back)
        {
            DataTable table = new DataTable(); string filter = "";
            StringBuilder sqlQuery = new StringBuilder();
            // yssm and searchIndex count as given only when they are non-blank after trimming,
            // while type is only tested for null or empty.
            if (DBValueConvertHelp.ToString(back.yssm).Trim() != "")
            {
                filter = filter + StringResources.GetString(4456000) + EscapeSqlText(back.yssm) + StringResources.GetString(4456035);
            }
            if (DBValueConvertHelp.ToString(back.searchIndex).Trim() != "")
            {
                filter = filter + StringResources.GetString(4456048) + EscapeSqlText(back.searchIndex) + StringResources.GetString(30185);
            }
            if ((string.IsNullOrEmpty(back.type) ? 1 : 0) == IntConstants.Get(304932))
            {
                filter = filter + StringResources.GetString(4569417) + EscapeSqlText(back.type) + StringResources.GetString(18361);
            }
            sqlQuery.Append(StringResources.GetString(4569454));
            sqlQuery.Append(StringResources.GetString(4569792));
            sqlQuery.Append(StringResources.GetString(4569837));
            sqlQuery.Append(StringResources.GetString(4456647));
            sqlQuery.Append(StringResources.GetString(4456879));
            sqlQuery.Append(StringResources.GetString(4456914));
            sqlQuery.Append(StringResources.GetString(4457001));
            // The extra fragment is added only when the system parameter read through the cfdm
            // helper differs from the resource string it is compared with.
            if (new DBHelperFactory().CreateDBHelper(back.cfdm).GetSysParam(StringResources.GetString(4457165), IntConstants.Get(304936)) != StringResources.GetString(22585))
            {
                sqlQuery.Append(StringResources.GetString(7121797));
            }
            sqlQuery.Append(StringResources.GetString(7122079) + filter);
            sqlQuery.Append(StringResources.GetString(4457715));
            sqlQuery.Append(StringResources.GetString(4457895));
            sqlQuery.Append(StringResources.GetString(7180147));
            return new DBHelperFactory().CreateDBHelper(back.cfdm).FillTable(DBValueConvertHelp.ToString(sqlQuery), table);
        }
        #endregion
    }
}

/*
 * Builds and runs a paged inventory warning query. GetLimitTable supplies a staff-limited row
 * source, and a column list is assembled from two text pieces. The filter is chosen from STypeID
 * and IsBeginMonth, and WarnType then selects one of three query templates. A non-empty STypeID
 * switches to a second set of three templates that also take a GetMoreLikes match on STypeID. The
 * finished text passes through ObjectTextFormatter.Format and runs against the model's DBName
 * database, with the page number and size bound as parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetInventoryWarnReport(Model.JsonClass.GetInventoryWarnReportObject model, int pageSize, int pageIndex)
        {
            // conditionSql restricts rows to what StaffID may see in the DBName database, and it
            // fills the first placeholder of whichever template is chosen below.
            string conditionSql = this.GetLimitTable(model.DBName, StringResources.GetString(4292255), StringResources.GetString(4863291), model.StaffID);
            string showsql = StringResources.GetString(35630);
            showsql = showsql + StringResources.GetString(4863308);
            // whereSql stays empty when STypeID matches the first lookup but IsBeginMonth matches
            // neither of the two compared values, so the template's filter slot receives nothing.
            string whereSql = "";
            if (model.STypeID == StringResources.GetString(31161))
            {
                if (model.IsBeginMonth == StringResources.GetString(22585))
                {
                    whereSql = StringResources.GetString(4863365);
                }
                if (model.IsBeginMonth == StringResources.GetString(22588))
                {
                    whereSql = StringResources.GetString(4863406);
                }
            }
            else
            {
                whereSql = StringResources.GetString(4863449);
            }
            string sql = "";
            // The empty-STypeID path and the non-empty path use different template sets, and only
            // the non-empty path inserts a GetMoreLikes fragment between the column list and the
            // filter.
            if (string.IsNullOrEmpty(model.STypeID))
            {
                if (model.WarnType == StringResources.GetString(4863496))
                {
                    sql = string.Format(StringResources.GetString(7299516), conditionSql, showsql, whereSql);
                }
                else if (model.WarnType == StringResources.GetString(4866095))
                {
                    sql = string.Format(StringResources.GetString(7302102), conditionSql, showsql, whereSql);
                }
                else
                {
                    // For any WarnType other than the two recognised ones, one substring of
                    // whereSql is replaced before insertion, so this template receives an altered
                    // form of the same filter.
                    sql = string.Format(StringResources.GetString(7304602), conditionSql, showsql, whereSql.Replace(StringResources.GetString(4874060), StringResources.GetString(4874073)));
                }
            }
            else
            {
                if (model.WarnType == StringResources.GetString(4863496))
                {
                    string format = StringResources.GetString(7310046);
                    // The array length and each slot index come from IntConstants, so they have to
                    // match the placeholders in the format text; string.Format throws
                    // FormatException when a placeholder index is beyond the array.
                    object[] args = new object[IntConstants.Get(309216)];
                    args[IntConstants.Get(309220)] = conditionSql;
                    args[IntConstants.Get(309224)] = showsql;
                    args[IntConstants.Get(309228)] = this.GetMoreLikes(StringResources.GetString(4876638), model.STypeID);
                    args[IntConstants.Get(309232)] = whereSql;
                    sql = string.Format(format, args);
                }
                else if (model.WarnType == StringResources.GetString(4866095))
                {
                    string format = StringResources.GetString(7312592);
                    object[] args = new object[IntConstants.Get(309236)];
                    args[IntConstants.Get(309240)] = conditionSql;
                    args[IntConstants.Get(309244)] = showsql;
                    args[IntConstants.Get(309248)] = this.GetMoreLikes(StringResources.GetString(4876638), model.STypeID);
                    args[IntConstants.Get(309252)] = whereSql;
                    sql = string.Format(format, args);
                }
                else
                {
                    string format = StringResources.GetString(7315146);
                    object[] args = new object[IntConstants.Get(309256)];
                    args[IntConstants.Get(309260)] = conditionSql;
                    args[IntConstants.Get(309264)] = showsql;
                    args[IntConstants.Get(309268)] = this.GetMoreLikes(StringResources.GetString(4876638), model.STypeID);
                    // As in the empty-STypeID fallback, this template gets the filter with the
                    // same substring replaced.
                    args[IntConstants.Get(309272)] = whereSql.Replace(StringResources.GetString(4874060), StringResources.GetString(4874073));
                    sql = string.Format(format, args);
                }
            }
            System.Data.DataTable dt = new DataTable();
            Dictionary<string, object> param = new Dictionary<string, object>();
            // The first parameter is a boolean taken from a constant compared with zero, and
            // pageIndex and pageSize are bound as parameters, so paging is done by the query
            // itself rather than in memory.
            param.Add(StringResources.GetString(28677), IntConstants.Get(309276) != 0);
            param.Add(StringResources.GetString(28702), pageIndex);
            param.Add(StringResources.GetString(28723), pageSize);
            // The empty table is handed to ExecuteSqlForDataTable, and whatever that call returns
            // is the method's result.
            return DtHelper.GetWebSQLHelper(model.DBName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(sql), dt, param);
        }
    }
}

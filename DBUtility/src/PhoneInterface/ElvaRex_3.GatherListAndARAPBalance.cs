/*
 * Builds SQL text for two phone-report queries by joining filter fragments into templates, then
 * runs it on the connection that SQLHelper picks for the request's database name. The collection
 * report layers date, account-type, B-type and permission filters into one condition string and
 * fills the template's numbered placeholders with it. The balance query appends one escaped ID to
 * a stored prefix. Text values go through EscapeSqlValue before being spliced into SQL.
 */
using System;
using System.Linq;
using Model.JsonClass;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj back)
        {
            string result = string.Empty;
            string search_placement = "";//搜索条件
            string concat_value = string.Empty;//筛选分类
            string product_id = string.Empty;
            string column = string.Empty;
            string b_placement = "";
            string whereStr = "";
            string oredr_placement = string.Format(" order by OPR.ATypeID,BS.ID desc,OPR.SourceID Desc ");

            // The date range is added only when both ends are given, so a single date adds no
            // condition.
            if (!string.IsNullOrEmpty(back.FromDate) && !string.IsNullOrEmpty(back.ToDate))
            {
                string[] strArray = new string[6];
                strArray[0] = search_placement;
                strArray[1] = "OPR.AddDate";
                strArray[2] = EscapeSqlValue(back.FromDate);
                strArray[3] = "ERPFromDate";
                strArray[4] = EscapeSqlValue(back.ToDate);
                strArray[5] = "ERPToDate";
                search_placement = string.Concat(strArray);
            }
            if (!string.IsNullOrEmpty(back.ATypeID))
            {
                search_placement += GetIDInSqlStr("OPR.ATypeID", back.ATypeID);
            }
            if (!string.IsNullOrEmpty(back.BTypeID))
            {
                // The B-type value goes into both the search conditions and the classification
                // string, which fill different placeholders later.
                search_placement = ERPPhone.AddSqlStrAndColumn(search_placement, "BS.TypeID", back.BTypeID, "ERPBTypeID");
                concat_value = ERPPhone.AddSqlStrAndColumn(concat_value, "", back.BTypeID, "");
            }
            if (back.ReturnIsTotal == "")
            {
                product_id = "";
            }
            whereStr = GetDBVersion(back.DBName);
            if (whereStr == "")
            {
                oredr_placement = "";
            }
            else if (whereStr == "")
            {
                oredr_placement = "";
            }
            else
            {
                oredr_placement = "";
            }
            string powerStr = GetPowerSqlStr(back.DBName);
            if (!string.IsNullOrEmpty(powerStr))
            {
                search_placement = ERPPhone.AddSqlStrAndColumn(search_placement, "", powerStr, "");
            }
            // Both fragments come from the same call with the same arguments, so column and
            // b_placement hold identical text; b_placement is used twice in the template.
            b_placement += GetWhereString(back.DBName, "", "", back.State);
            column += GetWhereString(back.DBName, "", "", back.State);

            string[] sqlArray = new string[7];
            sqlArray[0] = "";
            sqlArray[1] = column;
            sqlArray[2] = "";
            sqlArray[3] = b_placement;
            sqlArray[4] = "";
            sqlArray[5] = b_placement;
            sqlArray[6] = "";
            string sqlFormat = string.Concat(sqlArray);
            // Positions {0} to {3} in the assembled template receive the search conditions,
            // classification, product ID and ordering, in that order.
            result = string.Format(sqlFormat, search_placement, concat_value, product_id, oredr_placement);
            return new DBUtility.SQLHelper().GetMasterSqlHelper(back.DBName).ExecuteDataset(result.Trim());
        }

        public override DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_, string bTypeID_)
        {
            string getFSSql = string.Concat(Sql.ERPPhoneSql.GetBTypeARAPTotalBalance, EscapeSqlValue(bTypeID_));
            // Tables[0] throws if the query returns no result set.
            return new DBUtility.SQLHelper().GetMasterSqlHelper(dbName).ExecuteDataset(getFSSql).Tables[0];
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}

/*
 * Reports sale, order and receivable amounts, plus a detail table, for a contact and item filter
 * over a date range. It does this by filling SQL templates taken from StringResources with column
 * fragments, conditions and escaped dates. GetClientRDExclude decides which pair of amount
 * fragments both methods use. Every query runs through DbHelperSQL on the connection that
 * UserCacheHelper caches for model.UserName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override Dictionary<string, object> GetBTypeBusinessReport(GetBTypeBusinessReportObject model)
        {
            // Each amount starts as resource 22585, so all three keys are present in the result
            // even when a query returns no rows.
            Dictionary<string, object> ret = new Dictionary<string, object>();
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            string saleAmount = StringResources.GetString(22585);
            string orderAmount = StringResources.GetString(22585);
            string receivableAmount = StringResources.GetString(22585);
            string SaleAmountTotol = "";
            string SaleAmountShouldAccountH = "";
            string Conditions = "";
            // When GetClientRDExclude matches resource 114708 one pair of amount fragments is
            // used, otherwise the other pair; the detail report repeats the same choice.
            if (GetClientRDExclude(model) == StringResources.GetString(114708))
            {
                SaleAmountTotol = StringResources.GetString(4995118);
                SaleAmountShouldAccountH = StringResources.GetString(4911747);
            }
            else
            {
                SaleAmountTotol = StringResources.GetString(4912669);
                SaleAmountShouldAccountH = StringResources.GetString(4912732);
            }
            Conditions += this.GetWhereCondition(StringResources.GetString(4926568), model.FContactID);
            Conditions += this.GetWhereCondition(StringResources.GetString(4748792), model.FItemID);
            // Eleven pieces alternate fixed resource fragments with the chosen amount fragments,
            // the two escaped dates and the conditions, and they are joined in array order.
            string[] b1 = new string[11];
            b1[0] = StringResources.GetString(4995147);
            b1[1] = SaleAmountShouldAccountH;
            b1[2] = StringResources.GetString(4995315);
            b1[3] = SaleAmountTotol;
            b1[4] = StringResources.GetString(4995533);
            b1[5] = EscapeSqlLiteral(model.BeginDate);
            b1[6] = StringResources.GetString(4292536);
            b1[7] = EscapeSqlLiteral(model.EndDate);
            b1[8] = StringResources.GetString(28787);
            b1[9] = Conditions;
            b1[10] = StringResources.GetString(4995578);
            string Sql = String.Concat(b1);
            // The batch must return at least two tables: the sale amount is read from table 0 and
            // the order amount from table 1.
            dt = DbHelperSQL.Query(new UserCacheHelper().GetCacheByLoginUserID(model.UserName), Sql);
            if (dt.Tables[0].Rows.Count > 0)
            {
                saleAmount = dt.Tables[0].Rows[0][StringResources.GetString(4996010)].ToString();
            }
            if (dt.Tables[1].Rows.Count > 0)
            {
                orderAmount = dt.Tables[1].Rows[0][StringResources.GetString(1469262)].ToString();
            }
            else
            {
                orderAmount = StringResources.GetString(22585);
            }
            // Resource 4996035 is a format template whose slots {0} to {3} take the total
            // fragment, the conditions, the begin date and the end date.
            string Sql10 = StringResources.GetString(4996035);
            object[] objArray = new object[4];
            objArray[0] = SaleAmountTotol;
            objArray[1] = Conditions;
            objArray[2] = EscapeSqlLiteral(model.BeginDate);
            objArray[3] = EscapeSqlLiteral(model.EndDate);
            Sql = String.Format(Sql10, objArray);
            table = DbHelperSQL.Query(new UserCacheHelper().GetCacheByLoginUserID(model.UserName), Sql).Tables[0];
            if (table.Rows.Count > 0)
            {
                receivableAmount = table.Rows[0][StringResources.GetString(4997851)].ToString();
            }
            // The dictionary keys reuse the same resource names as the result columns read above.
            ret.Add(StringResources.GetString(4996010), saleAmount);
            ret.Add(StringResources.GetString(1469262), orderAmount);
            ret.Add(StringResources.GetString(4997851), receivableAmount);
            return ret;
        }
        public override DataTable GetBTypeBusinessThirtyDayReport(GetBTypeBusinessReportObject model)
        {
            string SaleAmountTotol = "";
            string SaleAmountShouldAccountH = "";
            string Conditions = "";
            if (GetClientRDExclude(model) == StringResources.GetString(114708))
            {
                SaleAmountTotol = StringResources.GetString(4995118);
                SaleAmountShouldAccountH = StringResources.GetString(4911747);
            }
            else 
            {
                SaleAmountTotol = StringResources.GetString(4912669);
                SaleAmountShouldAccountH = StringResources.GetString(4912732);
            }
            // These conditions use different resource column names from the ones in the summary
            // report.
            Conditions += this.GetWhereCondition(StringResources.GetString(4997876), model.FContactID);
            Conditions += this.GetWhereCondition(StringResources.GetString(4997899), model.FItemID);
            string Sql = StringResources.GetString(4997932);
            // The slot order differs from the summary. {0} and {1} are the dates, {2} is the
            // should-account fragment, {3} the total fragment and {4} the conditions.
            object[] objArray = new object[5];
            objArray[0] = EscapeSqlLiteral(model.BeginDate);
            objArray[1] = EscapeSqlLiteral(model.EndDate);
            objArray[2] = SaleAmountShouldAccountH;
            objArray[3] = SaleAmountTotol;
            objArray[4] = Conditions;
            string strSql = String.Format(Sql, objArray);
            DataSet dt = DbHelperSQL.Query(new UserCacheHelper().GetCacheByLoginUserID(model.UserName), strSql);
            // Only the first table of the result is returned.
            return dt.Tables[0];
        }
    }
}

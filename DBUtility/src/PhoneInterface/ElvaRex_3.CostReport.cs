/*
 * Builds and runs the cost report query for a phone request. It first derives two money
 * expressions and a location code from the request's database. It then joins configured SQL
 * fragments from GetSystemSql into one template and fills in request values and the send date with
 * string.Format.
 */
using System;
using System.Data;
using Model;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        #region 2.生产建议成本查询

        public override DataTable GetCostReport(GetCostReportRootObject UPback)
        {
            string serial = string.Empty;
            string sqlMoney = "";
            string sqlMoneyUsed = "";
            // Each expression comes from GetCostReportWuliu with a different resource key. Both
            // are spliced into the template as SQL text, not as values.
            sqlMoney = string.Concat(sqlMoney, GetCostReportWuliu(UPback.HandleParameterValue, "ITStrings_Truc_008_Mony", CommonStr.sLaborPrice, UPback.Code));
            sqlMoneyUsed = string.Concat(sqlMoneyUsed, GetCostReportWuliu(UPback.HandleParameterValue, "ITStrings_Provide_005_Mony", CommonStr.sLaborPrice, UPback.Code));
            // A missing send date becomes today's date. It uses the current culture's short date
            // format, so the SQL side must accept that format.
            if (string.IsNullOrEmpty(UPback.SendDate))
            {
                UPback.SendDate = DateTime.Now.ToShortDateString();
            }
            string sendDate = UPback.SendDate.Replace("'", "''");
            string lnnopower_sql_cc = "";
            string VehicleNo_cc = CommonStr.sEnglish;
            // Runs the query text held in CommonStr.sEnglish. If it returns rows, the first row's
            // Code fills placeholder {2}. With no rows, {2} stays an empty string.
            DataTable dtPowerLocation = SqlHelper.Instance.GetDataBase(UPback.HandleParameterValue).ExecuteDataSet(VehicleNo_cc).Tables[CommonStr.sInt32_0];
            if (dtPowerLocation.Rows.Count > CommonStr.sInt32_0)
            {
                lnnopower_sql_cc = convert.ToString(dtPowerLocation.Rows[CommonStr.sInt32_0]["Code"]);
            }
            string forCondition = "";
            if (UPback.Type == CommonStr.sInt32_16)
            {
                forCondition = CommonStr.sPercent;
            }
            forCondition = forCondition + GetSystemSql("ITStrings_1600850_SQLString_0") + sendDate + GetSystemSql("ITStrings_1600850_SQLString_1") + sendDate + GetSystemSql("ITStrings_1600850_SQLString_3");
            string strPur = GetSystemSql("ITStrings_1670120_SQLString_2") + sqlMoney + GetSystemSql("ITStrings_123074_SQLString_33") + sqlMoneyUsed + GetSystemSql("ITStrings_1670120_SQLString_4");
            // The placeholders are {0} order exclusion, {1} limit, {2} location code, {3} send
            // date and {4} condition. Any literal brace in the fragments must be doubled, or
            // Format throws.
            VehicleNo_cc = string.Format(strPur, UPback.FoContractOrderExceptCurrent, UPback.Limit, lnnopower_sql_cc, sendDate, forCondition);
            return SqlHelper.Instance.GetDataBase(UPback.HandleParameterValue).ExecuteDataSet(VehicleNo_cc).Tables[CommonStr.sInt32_0];
        }
        #endregion
    }
}

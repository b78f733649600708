/*
 * Produces three boss-side report results: a gathered list of waiting bills cut off by a date
 * limit, a balance-sheet summary and an income-statement summary. Each method first turns the
 * request model into a phone interface object through two BaseInterfaceBLL calls, then fetches its
 * data through BaseInterfaceBLL. The two summary methods read single cells from fixed table and
 * row positions of the returned DataSet. They store those cells as strings, with one whole table,
 * in a HashObject wrapped in a correct-status result. No state is kept between calls.
 */
namespace BLL.Interface
{
    using DBUtility;
    using DBUtility.PhoneInterface;
    using Model.JsonClass;
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using WLT;
    using RALMEVEL.HashObject;

    public class GetOneBossReport
    {
        #region 核心

        #region public DataTable GetBTypeWaitBillGatherList(GetBossOneReport Model)

        // Limit 过滤时间之外的显示。。
        public DataTable GetBTypeWaitBillGatherList(GetBossOneReport Model)
        {
            var Phone = BaseInterfaceBLL.ToBasePhoneInterface(BaseInterfaceBLL.ToBasePhone(Model));

            // The where clause is built from a shared format string and the workbench id, and is
            // then run as a scalar query to find the date that limits the list.
            string WhereStr = string.Format(WLT.BaseHash.Where1EqualsAndAppend, Model.WorkBenchId);
            #region 通知时间
            // Default limit, kept when the scalar query yields an empty string.
            string LimitDate = WLT.BaseHash.NOnCeDateTime;
            #endregion
            #region 查询时间
            // The connection string is derived from the request id, so each request can target its
            // own database; the scalar result is trimmed so that a blank result counts as empty on
            // the next line.
            string QueryDate = DbHelperSQLHelp.ExecuteScalar(DbHelperSQLHelp.ToConnectionString(DbHelperSQL.SqlConnectionString, Model.BTypeRequestId), WhereStr).ToString().Trim();
            #endregion
            // The day-end suffix stretches the found date to the end of that day, so a start date
            // on the same day still passes the check below.
            if (!string.IsNullOrEmpty(QueryDate)) LimitDate = string.Concat(QueryDate, WLT.BaseHash.DayEndTimeSuffix);
            // A start date later than the limit skips the list query completely; both values must
            // parse as dates or Convert.ToDateTime throws.
            if (Convert.ToDateTime(Model.StartDate) > Convert.ToDateTime(LimitDate))
            {
                // Empty table with no columns, so callers get no rows rather than an error.
                return new DataTable();
            }
            else return BaseInterfaceBLL.ToBTypeWaitBillGatherList(Phone, Model.StartDate, Model.EndDate, Model.LimitCompanySearch, Model.AutoQuerySubCompany, Model.BTypeRequestId);
        }


        #endregion

        #region public WLT.HashObject.HashObject GetBalanceSheetReport(Model.JsonClass.GetBalanceSheetReport model)

        public HashObject GetBalanceSheetReport(GetBalanceSheetReport model)
        {
            var Phone = BaseInterfaceBLL.ToBasePhoneInterface(BaseInterfaceBLL.ToBasePhone(model));
            var Res = BaseInterfaceBLL.ToDataSet(Phone, model);
            HashObject ho = new HashObject();
            // Enum values cast to int pick the table and row, and the query key names the column,
            // so reordering those enums changes which cell is read.
            ho[QueryEnum.ASSETS_END_MONEY] = Res.Tables[(int)BookTypeEnum.ASSETS_BTYPEIDT].Rows[(int)EndMoneyEnum.ASSETS_END_MONEY][QueryEnum.ASSETS_END_MONEY].ToString();
            ho[QueryEnum.DEBTS_END_MONEY] = Res.Tables[(int)BookTypeEnum.DEBTS_BTYPEIDT].Rows[(int)EndMoneyEnum.DEBTS_END_MONEY][QueryEnum.DEBTS_END_MONEY].ToString();
            // The whole table is stored here, not a string.
            ho[QueryEnum.PROFITEQUITY_SURPLUS] = Res.Tables[(int)BookTypeEnum.PROFITEQUITY_BTYPEIDT];
            return BaseInterfaceBLL.ReturnHashObject(ErrorCodeAndMsgEnum.Correct, Model: ho); 
        }
        #endregion

        #region 为BOSS端创建获取损益利润查询报表 public WLT.HashObject.HashObject GetIncomeStatementReport(Model.JsonClass.GetIncomeStatementReport model)

        public HashObject GetIncomeStatementReport(GetIncomeStatementReport model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface Phone = BaseInterfaceBLL.ToBasePhoneInterface(BaseInterfaceBLL.ToBasePhone(model));
            System.Data.DataSet Res = BaseInterfaceBLL.ToIncomeStatementReport(Phone, model);
            HashObject ho = new HashObject();
            // Income, outlay and profit each come from their own table, with one row for the value
            // so far and another for the month count, all picked by enum position.
            ho[WLT.BaseHash.IncomeToDate] = Res.Tables[(int)IncomeEnum.BTypeIdCountHG].Rows[(int)CurrentMonthToDateEnum.CurrentMonthToDate][WLT.BaseHash.IncomeToDate].ToString();
            ho[WLT.BaseHash.IncomeToMonthDate] = Res.Tables[(int)IncomeEnum.BTypeIdCountHG].Rows[(int)CurrentMonthCountEnum.CurrentMonthCount][WLT.BaseHash.IncomeToMonthDate].ToString();
            ho[WLT.BaseHash.OutlayToDate] = Res.Tables[(int)OutlayEnum.OutlayportionsMonthCountHG].Rows[(int)CurrentMonthToDateEnum.CurrentMonthToDate][WLT.BaseHash.OutlayToDate].ToString();
            ho[WLT.BaseHash.OutlayToMonthDate] = Res.Tables[(int)OutlayEnum.OutlayportionsMonthCountHG].Rows[(int)CurrentMonthCountEnum.CurrentMonthCount][WLT.BaseHash.OutlayToMonthDate].ToString();
            ho[WLT.BaseHash.CurrentTime] = Res.Tables[(int)CurrentTimeEnum.ProfitMonthCountHG].Rows[(int)ProfitEnum.ProfitToDate][WLT.BaseHash.CurrentTime].ToString();
            ho[WLT.BaseHash.ThisMonthCount] = Res.Tables[(int)CurrentTimeEnum.ProfitMonthCountHG].Rows[(int)ProfitEnum.ProfitMonthToDate][WLT.BaseHash.ThisMonthCount].ToString();
            // The detail table is stored whole, under the same key the balance sheet uses.
            ho[QueryEnum.PROFITEQUITY_SURPLUS] = Res.Tables[(int)IncomeEnum.IncomeStatementTable];
            return BaseInterfaceBLL.ReturnHashObject(ErrorCodeAndMsgEnum.Correct, Model: ho);
        }
        #endregion


        #endregion
    }
}

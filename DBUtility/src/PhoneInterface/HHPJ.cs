/*
 * Runs dispatch-order statistics and listing queries for phone clients, then declares a chain of
 * version classes that inherit them. Both query methods decrypt a stored cutoff date, may move the
 * requested end time, build WHERE fragments from the request model, open a city-specific database
 * context and run the SQL through SqlHelper.ExecuteTables. GetDispatchPercentageByEmployee returns
 * every result table of an aggregate query, and GetDispatchPercentageBillList returns the first
 * table of a detail listing. The 12.9 and 13.0 classes reset or adjust the inherited insertPtype
 * list before handing off to the base InsertPtype.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 查询数据库中的数据返回json字符串供手机调用
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        #region 派单统计
        /// <summary>
        /// 派单统计
        /// </summary>
        /// <param name="model">GetDispatchPercentageByEmployee</param>
        /// <returns>DataTable[]</returns>
        public override DataTable[] GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            // Passed unchanged to ExecuteTables as its fifth argument.
            int? extra = null;
            int outPut = 0;
            //查询条件
            string strwhere = string.Empty;
            string strwhere_scNumer = string.Empty;
            // The cutoff is the first 10 characters of Endtime_Modify decrypted with the old key;
            // dates are compared as strings, which orders correctly only when both sides use the
            // same fixed-width date layout.
            string endtimes = DESEncrypt.DecryptDES(PublicConstant.Endtime_Modify, PublicConstant.HHTopKey_Old).Substring(0, 10);
            if (model.EndTime.ReplaceNUll().ToString().Substring(0, 10).CompareTo(endtimes) >= 0)
            {
                // When the requested end is on or after the first cutoff, the cutoff is decrypted
                // again with the new key.
                endtimes = DESEncrypt.DecryptDES(PublicConstant.Endtime_Modify, PublicConstant.HHTopKey_New).Substring(0, 10);
            }
            if (model.StartTime.ReplaceNUll().ToString().Substring(0, 10).CompareTo(endtimes) < 0)
            {
                // EndTime is replaced by the cutoff day at 23:59:59 only when the cutoff text
                // parses as an integer; otherwise it stays as the client sent it.
                model.EndTime = int.TryParse(endtimes, out outPut) ? string.Format("{0} 23:59:59", endtimes) : model.EndTime;
            }
            // The SCNumber filter is added only when BIToBoolean turns the SCNumber value into
            // true.
            if (model.SCNumber.ReplaceNUll().BIToBoolean())
            {
                strwhere_scNumer = " and TA.SCNumber=@SCNumber ";
            }
            //工单类型
            if (model.Ctype != PublicConstant.CityID_42
                        && model.Ctype.ReplaceNUll().ToString() != PublicConstant.CityID_40)
            {
                // Unless Ctype matches either city constant, orders are limited to one type, and a
                // null Ctype counts as '1'. For example, Ctype "1" keeps type '1', while Ctype "2"
                // or empty keeps type '0'.
                strwhere_scNumer += string.Format("  and isnull(TA.Ctype,'1') = '{0}' ", model.Ctype.ReplaceNUll().ToString() == "1" ? "1"
                                    : "0");
            }
            //city
            strwhere = string.Format("  and ta.CityID=@CityID   {0} {1} {2} {3} {4}",
                (model.StartTime != null && !model.StartTime.ToString().Equals("0")) ? " and TA.RepairCompleteTime>=@StartTime" : "",
                (model.EndTime != null && !model.EndTime.ToString().Equals("0")) ? " and TA.RepairCompleteTime<=@EndTime" : "",
                (model.QueryString != null && !model.QueryString.Equals("")) ? " and (TA.CNumber like '%' + @QueryString + '%' or TA.MobilePhone like '%' + @QueryString + '%' or TA.CNumber like  '%' + @QueryString + '%' or CASE WHEN (TA.Ctype ='1' OR TA.Ctype IS NULL) THEN '报装单' WHEN (TA.Ctype ='2') THEN 'IRT抢修单' WHEN (TA.Ctype ='0') THEN '服务单' WHEN (TA.Ctype ='403') THEN '商宽小区工单'  ELSE NULL END like '%' + @QueryString + '%')" : "",
                strwhere_scNumer,
                int.TryParse(model.ChildEmployee, out outPut) ? (int.TryParse(model.ChildEmployee, out outPut) && int.Parse(model.ChildEmployee) == 0 ? "" : " and ta.UserAccountID='" + model.ChildEmployee + "'") : "");

            // The full decrypted value is parsed as a date to choose the source table.
            string timedata = DESEncrypt.DecryptDES(PublicConstant.Endtime_Modify, PublicConstant.HHTopKey_Old);
            DateTime dts = Convert.ToDateTime(timedata);
            string gettime = "";
            // Only a start day equal to the cutoff day or the day after it reads the live table;
            // any other start day reads the history table.
            if (PublicMethods.MySubString(model.StartTime, 10) == PublicMethods.MySubString(dts, 10) || PublicMethods.MySubString(model.StartTime, 10) == PublicMethods.MySubString(dts.AddDays(1), 10))
            {
                gettime = "DispatchOrders";
            }
            else
            {
                gettime = "DispatchOrdersHistroy";
            }
            DataTable[] sqlresult = null;
            string Sqlstr = string.Empty;
            using (FM2016Entities dbContext = new FM2016Entities(model.CityID.ReplaceNUll().ToString()))
            {
                // Returns one row of totals. bz_rw counts install orders (CType 1, 403 or null),
                // irt_rw counts CType 2 or cpostion 1/2, fw_rw counts service orders, yp counts
                // states 3-6 and 8, and wp_wg counts states 1, 2 and 9. The fee sums cover only
                // install orders, and the wx columns cover the other types. State 9 rows count
                // only if completed after AssessYearMonth.
                Sqlstr = string.Format(@"select SUM(CASE WHEN (ta.CType IN ('1','403') OR ta.CType IS NULL) THEN 1 ELSE 0 END) as bz_rw,
                                    SUM(case When (ctype = '2' or isnull( ta.cpostion, '0') in('1', '2')) then 1 Else 0 End)  as irt_rw,
                                    SUM(case When (ctype = '0' and isnull(ta.cpostion, '0') = '0') then 1 else 0 end)  as fw_rw,
                                    SUM(Case When ta.State in (3, 4, 5, 6, 8) then 1 else 0 end) as yp,
                                    SUM(Case When ta.State in (1, 2, 9) then  1 else 0 end)as wp_wg,sum(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.WaitApproval,0) else 0 End) as bzps_count,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.Approval,0) else 0 End) as bzhsps_count,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.Approval_Light,0) else 0 End) as bzgdps_count,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.Orderer_fee,0) else 0 End) as bzFeesShare,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.Installation_fee,0) else 0 End) as bzConstructionFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.Business_fee,0) else 0 End) as bzTelephoneFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.DeepCoverDoor,0) else 0 End) as bzLightOrderCommission,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.RulebreakingFee,0) else 0 End) as bzRuleBreakFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.ActualCharges,0) else 0 End) as bzActualCharges,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.echarge,0) else 0 End) as bzPledgeFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.fixedfee,0) else 0 End) as bzSFixedFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.tax_fee,0) else 0 End) as bzSBusinessFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.engineering_fee,0) else 0 End) as bzSProjectFee,SUM(case when isnull(ta.Ctype,'1') in('1','403') THEN isnull(ta.promotion,0) else 0 End) as bzSShortFee,SUM(case when isnull(ta.Ctype,'1') not in('1','403') THEN isnull(ta.WaitApproval,0) else 0 End) as wxps_count,SUM(case when isnull(ta.Ctype,'1') not in('1','403') THEN isnull(ta.Approval,0) else 0 End) as wxhsps_count
                                    from {0} TA 
                                   WHERE ta.Type in(1,4,7) {1}  {2}
                                    and ((ta.State in (1,2)) or (ta.State = 9 and ta.CompleteTime > @AssessYearMonth))
                                    ", gettime, strwhere, strwhere_scNumer);
                // Every parameter is supplied even when its fragment is absent from the SQL. Nulls
                // become empty strings because a SqlParameter whose value is null is not sent at
                // all.
                IDbDataParameter[] idbs = new IDbDataParameter[]
                {
                    new SqlParameter("@CityID", model.CityID.ReplaceNUll().ToString()),
                    new SqlParameter("@StartTime", (object)model.StartTime ?? string.Empty),
                    new SqlParameter("@EndTime", (object)model.EndTime ?? string.Empty),
                    new SqlParameter("@QueryString", (object)model.QueryString ?? string.Empty),
                    new SqlParameter("@SCNumber", (object)model.SCNumber ?? string.Empty),
                    new SqlParameter("@AssessYearMonth", (object)model.AssessYearMonth ?? string.Empty)
                };
                // ExecuteTables yields one DataTable per result set, and the array is returned as
                // is.
                sqlresult = SqlHelper.ExecuteTables(dbContext, Sqlstr, idbs, null, extra, CommandType.Text);
            }
            return sqlresult;
        }
        #endregion

        /// <summary>
        /// 派单统计清单
        /// </summary>
        /// <param name="model">GetDispatchPercentageByEmployee</param>
        /// <returns>DataTable</returns>
        public override DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            string Sqlstr = string.Empty;
            // Passed to ExecuteTables as its fifth argument.
            int PageCounts = 1;
            DataTable[] sqlresult = new DataTable[] { };
            string strwhere = string.Empty;
            string strwhere_scNumer = string.Empty;
            string endtimes = "";
            string contractor_sql3 = "";
            string beginTime = string.Empty;
            // Same cutoff logic as the statistics method, repeated here so the listing window
            // matches it.
            endtimes = DESEncrypt.DecryptDES(PublicConstant.Endtime_Modify, PublicConstant.HHTopKey_Old).Substring(0, 10);

            if (model.EndTime.ReplaceNUll().ToString().Substring(0, 10).CompareTo(endtimes) >= 0)
            {
                endtimes = DESEncrypt.DecryptDES(PublicConstant.Endtime_Modify, PublicConstant.HHTopKey_New).Substring(0, 10);
            }
            if (model.StartTime.ReplaceNUll().ToString().Substring(0, 10).CompareTo(endtimes) < 0)
            {
                int outPut = 0;
                model.EndTime = int.TryParse(endtimes, out outPut) ? string.Format("{0} 23:59:59", endtimes) : model.EndTime;
            }
            if (model.SCNumber.ReplaceNUll().BIToBoolean())
            {
                strwhere_scNumer = " and TA.SCNumber=@SCNumber ";
            }
            // GetContractorid returns '$'-separated text, and only its first segment is used as a
            // SQL fragment.
            contractor_sql3 = GetContractorid(model.ChildEmployee, "");
            string[] arr = contractor_sql3.Split('$');
            // Split always returns at least one element, so arr[0] is always taken, even when the
            // text is empty.
            contractor_sql3 = arr.Length > 0 ? arr[0] : "";

            // The caller's own window is used unless the start or end day equals the same day one
            // month ago; in that case the listing switches to the current month.
            if ((!PublicMethods.MySubString(model.StartTime, 10).Equals(PublicMethods.MySubString(DateTime.Now.AddMonths(-1), 10)))
                && (!PublicMethods.MySubString(model.EndTime, 10).Equals(PublicMethods.MySubString(DateTime.Now.AddMonths(-1), 10))))
            {
                // The window starts at the later of StartTime and AssessYearMonth. If StartTime's
                // date comes earlier, only AssessYearMonth's first 10 characters are used, which
                // drops any time part.
                beginTime = model.StartTime.Substring(0, 10).CompareTo(model.AssessYearMonth.Substring(0, 10)) <= 0 ? model.AssessYearMonth.Substring(0, 10) : model.StartTime;
                // The window matches orders repaired in it, or open orders (state 1/2) completed
                // in it, or copies created in it.
                strwhere = "((RepairCompleteTime >= @BeginTime and RepairCompleteTime<=@EndTime) " +
                           "OR (State in(1,2) and ((CompleteTime >= @BeginTime  and CompleteTime <= @EndTime) OR (Iscompletecopy =1 and Createtime >= @BeginTime and Createtime<= @EndTime )))) ";
            }
            else
            {
                DateTime starttime = DateTime.Now;

                // Last day of the current month: adding a month and subtracting today's day number
                // lands on this month's final day. For example, the 15th of a 30-day month gives
                // the 15th of next month minus 15 days, which is the 30th.
                int end_day = starttime.AddMonths(1).AddDays(-starttime.Day).Day;

                string Begin_date = starttime.ToString("yyyy-MM-01") + " 00:00:00";
                // end_day never falls below 27 in this arithmetic, so the month window always ends
                // on the 27th at 23:59:59.
                string end_date = starttime.ToString("yyyy-MM-" + (end_day >= 27 ? "27" : end_day + "")) + " 23:59:59";

                // Dates are written into the SQL as literals here, so @BeginTime keeps its empty
                // value and goes unused in this branch.
                strwhere = string.Format("(State in(0,3,1,2,6,5,4,7) and Createtime >= '{0}' and Createtime<='{1}' and isnull(IsCount,0)!=7) OR (((state=8 and TraceCheckResult ='0') or state in(3,1,2,6,5,4) or (ServicerName in ('副经理','经理')) or (Status=2 and (State=9 or State=4) )) and Createtime >= '{0}' and Createtime<='{1}') OR (State=9 and isnull(iscompletecopy,0)=0 and SubmitTime >= '{0}' and SubmitTime<='{1}') ", Begin_date, end_date);
            }
            // IsGrabNameByManager labels state 0 orders as stock, orders meeting the archive
            // conditions as archived, and all others as dispatched. IsDefine_Number comes from the
            // order's customer row.
            Sqlstr = string.Format("select CASE WHEN State = 0 THEN '存量工单' ELSE CASE WHEN ((state=8 and TraceCheckResult ='0') or state in(3,1,2,6,5,4) or (ServicerName in ('副经理','经理')) or (Status=2 and (State=9 or State=4) )) THEN '已归档' ELSE '已派单' END END AS IsGrabNameByManager," +
                             "*,(select IsDefine_Number from Customers where CID=ta.CName_ID) as IsDefine_Number from DispatchOrders TA where TA.CityID=@CityID and {0}  {1} {2} {3} {4}  and ta.Type in(3,1,4) "
                             + " and isnull(ta.IsCount,0)!=7 ", strwhere,
                             (model.WorkerStatus == 0 ? " and State in (1,2,3,4,5,6,8)" : ""),Constant.GetDoorQuerystr(model.QueryString,"Cnumber"),
                             contractor_sql3,
                             strwhere_scNumer);

            using (FM2016Entities dbContext = new FM2016Entities(model.CityID.ReplaceNUll().ToString()))
            {
                // @BeginTime carries the clamped start from the first branch; @EndTime may have
                // been moved to the cutoff above.
                IDbDataParameter[] idbs = new IDbDataParameter[] 
                {
                    new SqlParameter("@CityID", model.CityID.ReplaceNUll().ToString()),
                    new SqlParameter("@BeginTime", (object)beginTime ?? string.Empty),
                    new SqlParameter("@EndTime", (object)model.EndTime ?? string.Empty),
                    new SqlParameter("@SCNumber", (object)model.SCNumber ?? string.Empty)
                };
                sqlresult = SqlHelper.ExecuteTables(dbContext, Sqlstr, idbs, null, PageCounts, CommandType.Text);
            }
            // Only the first result table is returned, so at least one table must come back.
            return sqlresult[0];
        }
    }

    /// <summary>
    /// Starts the chain of version classes; each one below inherits all behaviour from its parent
    /// unless it overrides it.
    /// </summary>
    internal class PhoneInterface12Base : IxreDex_12_0
    {
    }

    #region [v12.5]
    /// <summary>
    /// Adds nothing to PhoneInterface12Base.
    /// </summary>
    internal class PhoneInterface12Rev5 : PhoneInterface12Base
    {

    }
    #endregion

    #region [v12.6]
    /// <summary>
    /// Adds nothing to the 12.5 class.
    /// </summary>
    internal class PhoneInterface12Rev6 : PhoneInterface12Rev5
    { }
    #endregion

    #region [v12.7]
    internal class PhoneInterface12Rev7 : PhoneInterface12Rev6
    { }
    #endregion

    #region [V12.8]
    /// <summary>
    /// Adds nothing to the 12.7 class; the 12.9 class builds on it.
    /// </summary>
    internal class PhoneInterface12Rev8 : PhoneInterface12Rev7
    { }
    #endregion

    #region [12.9]
    /// <summary>
    /// [v12.9] 返回安卓插入数据
    /// </summary>
    internal partial class PhoneInterface12Rev9 : PhoneInterface12Rev8
    {
        /// <summary>
        /// Before delegating, removes duplicate entries from the inherited insertPtype list and
        /// then appends an empty string.
        /// </summary>
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            // Distinct compares entries by their default equality and keeps the first occurrence
            // of each.
            insertPtype = insertPtype.Distinct().ToList();
            // Appended after deduplication, so it stays even if an empty string was already there;
            // calling this again reduces the list back to one empty string before adding it again.
            insertPtype.Add("");
            return base.InsertPtype(UPback);
        }
    }
    #endregion

    #region [v13.0]
    internal partial class PhoneInterface13Base : IxreDex_13_0
    {
        /// <summary>
        /// This class derives from IxreDex_13_0, not from the 12.x chain, so it does not inherit
        /// the 12.9 override.
        /// </summary>
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            // Discards any earlier contents, so the base call always sees a list holding just the
            // single entry 0.
            insertPtype = new List<object>();
            insertPtype.Add(0);
            return base.InsertPtype(UPback);
        }
    }
    #endregion

    #region [v13.1]
    /// <summary>
    /// Inherits HHERPH5_13_1 without changes.
    /// </summary>
    internal class PhoneInterface13Rev1 : HHERPH5_13_1
    { }
    #endregion

    #region [v13.2]
    /// <summary>
    /// Inherits HHERPH5_13_2 without changes; the 13.3 class builds on it.
    /// </summary>
    internal class PhoneInterface13Rev2 : HHERPH5_13_2
    {

    }
    #endregion

    #region [v13.3]
    /// <summary>
    /// Adds nothing to the 13.2 class.
    /// </summary>
    internal class PhoneInterface13Rev3 : PhoneInterface13Rev2
    { }

    #endregion


}

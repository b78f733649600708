/*
 * Provides the bill, picking, brand-balance and customer-list overrides of the phone interface for
 * this back end. Most overrides return a new table with no columns or rows, a fixed true or an
 * empty string, and touch no database. Only three methods query data: the AR/AP balance lookup,
 * the customer list and the visit report. Each builds SQL text and runs it on the connection
 * string that Common.GetSqlConnString gives for the database name. The balance lookup and the
 * visit report pass their ID and date values through EscapeSqlValue first.
 */
using System;
using System.Linq;
using System.Text;
using Model.JsonClass;
using System.Data;
using Model;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0:BasePhoneInterface
    {
        public DraleRa0()
        {

        }

        /// <summary>
        /// 单据报表，单据列表
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetBillReportOfBillList(GetBillReportOfBillListObject m)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 获取单据报表 单据头
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 获取单据报表 单据体
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBillReportOfBillBody(GetBillReportOfBillBodyObject model)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public override DataTable GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取拣货单的条码
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            return new DataTable();
        }
        /// <summary>
        /// 拣货单的FBillid明细
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            return new DataTable();
        }
        /// <summary>
        /// 拣货单fentryid拣货单body
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            return new DataTable();
        }
        /// <summary>
        /// 拣货完成
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable SubmitPickBillData(SubmitPickBillData Model)
        {
            return new DataTable();
        }

        public override DataTable SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            return new DataTable();
        }

        /// <summary>
        /// Returns true whatever the database, bill or edition.
        /// </summary>
        public override bool IsMonthProc(string DbName, Billndex Model, string EditionName)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string for every input, and none of the arguments are read.
        /// </summary>
        public override string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType, string BillID)
        {
            return "";
        }

        public override DataTable GetCargoInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public override DataTable GetBrandInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            return dt;
        }


        public override DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal uPback)
        {
            DataTable dt = new DataTable();
            return dt;
        }
        /// <summary>
        /// The ref arguments beforeTotal and count are left unchanged and the paging values are not
        /// read, so callers keep whatever they passed in.
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {

            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// In the same way, all four sum strings and count are left unchanged.
        /// </summary>
        public override DataTable GetBTypeBrandYSArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {

            DataTable dt = new DataTable();
            return dt;
        }

        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();
            return dt;
        }


        public override DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();
            return dt;
        }
        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            return dt;
        }
        public override DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_, string bTypeID_)
        {
            // Builds a filter on the supplier ID and on client rows from t_BType. Those rows must
            // have FIsotherorcusprivileges equal to bTypeID_, FIsotherorcus 1 and a positive FID.
            // Both IDs are escaped, so an ID written O'Brien becomes O''Brien. The text goes to
            // ExeSqlReturnDataSet, and the first table of its DataSet is returned.
            string n = string.Format(" and  (a.FSupplyID='{0}')   and    (a.FClientID in(select g.FID from t_BType g where g.FIsotherorcusprivileges='{1}' and g.FIsotherorcus=1 and g.FID>0)) ",
                EscapeSqlValue(sTypeID_), EscapeSqlValue(bTypeID_));
            DataTable data = Common.ExeSqlReturnDataSet(Common.GetSqlConnString(dbName), n).Tables[0];

            return data;
        }

        public override DataTable GetOrderCallListData(OrderCallList json, int pageSize, int pageIndex)
        {
            return new DataTable();
        }
        public override DataTable GetOrderCallBodyList(GetOrderCallBodyList json)
        {
            return new DataTable();
        }
        public override DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid, ref int count, int pageSize, int pageIndex)
        {
            return new DataTable();
        }
        /// <summary>
        /// Lists detail items from t_item with a positive FItemID. strWhere is wrapped as and
        /// (...), so it must be a complete, non-empty boolean expression.
        /// </summary>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" SELECT ");
            strSql.Append("  FItemID,FNumber,FName,FFullName,FPYCode,FShortNumber");
            strSql.Append(" ,FDay,FRate,FAccNumber,FBankAccount,FContact,FPhone ");
            strSql.Append("  ,FAccName,Fchkinvname,Faddress,FLinkman,FPhone,Fmemo ");
            strSql.Append(" ,fboss,ftel,FWebSite,Femail,FSmsMobiles,FAcctmanName,FTMobile ");
            strSql.Append(" ,FForbid,FJobTitle,FAcctManDepartment,FSMSManJob, ");
            // The bill number and picture are looked up in t_BType by FItemID, and each of these
            // subqueries must yield at most one row per item.
            strSql.Append(" (SELECT  FBillNumber FROM t_BType WHERE FItemID = b.FItemID) AS FBillNumber,");
            strSql.Append(" (SELECT  FPic FROM t_BType WHERE FItemID = b.FItemID) AS Fpic,");
            // The opening payable is the sum of FAmount minus FAmounted over matching t_AP rows,
            // with each null counted as 0, rounded to two decimals. A begin period of 0 is treated
            // as 12, so every month passes the month test. With period 3, only January to March
            // rows dated on or after FTAPBeginDate count. When no rows match, SUM gives NULL.
            strSql.Append(" convert(numeric(12,2), (select sum(isnull(App.FAmount, 0) - isnull(App.FAmounted, 0)) from t_AP App");
            strSql.Append(" where App.Ftranstype= 2 and App.FClassTypeID=1060        ");
            strSql.Append(" and App.FDate>=b.FTAPBeginDate and case b.FARAPBeginPeriod when 0 then 12  else b.FARAPBeginPeriod  end>=MONTH(App.FDate)                                        ");
            strSql.Append(" and (App.FSupplyID =b.FItemID or App.FClientID =b.FItemID))) as FAPInitAmount,  ");
            // The opening receivable follows the same rule on t_AR, using Ftranstype 1 and
            // FTARBeginDate.
            strSql.Append(" convert(NUMERIC(12,2), (select sum(isnull(App.FAmount, 0) - isnull(App.FAmounted, 0)) from t_AR App  ");
            strSql.Append(" where App.Ftranstype= 1 and App.FClassTypeID=1060 ");
            strSql.Append(" and App.FDate>=b.FTARBeginDate and case b.FARAPBeginPeriod when 0 then 12  else b.FARAPBeginPeriod  end>=MONTH(App.FDate) ");
            // An FIsCheckTax of 0 becomes '3' and 1 becomes '13'. Any other value gives NULL.
            strSql.Append(" and (App.FSupplyID =b.FItemID or App.FClientID =b.FItemID)))AS FARInitAmount,(case FIsCheckTax when 0 then '3' when 1 then '13' end)as FIsCheckTax ");
            strSql.Append(" from t_item b ");
            strSql.Append(" where FDetail=1 and b.FItemId>0");
            strSql.Append(String.Format("  and ({0})", strWhere));
            return Common.FillDataTable(Common.GetSqlConnString(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public override DataTable GetBTypeAPTotalReport(GetBTypeAPTotalReportRootObject model)
        {
            return new DataTable();
        }

        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            return new DataTable();
        }

        public override DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            return new DataTable();
        }

        /// <summary>
        /// Returns one customer's visit records in a date range as the union of two queries. The
        /// weekday-cycle half joins the customer as the waiter type, and the second half joins it
        /// as the main type.
        /// </summary>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();

            // FTransType codes 401 to 407 get text labels. Any other code, such as 411 in the
            // second half, gives a NULL label.
            strSql.AppendFormat("select distinct  b.FItemID,b.FBillNumber, b.FItemID as FDetailID, a.FNumber FInterID ,case FTransType when 401 then '采购销售订单' ");
            strSql.AppendFormat(" when 402 then '收款通知单' when 403 then '销售预约单' when 404 then '销售发票' when 405 then '销售出库单' when 406 then '销售退货单' ");
            strSql.AppendFormat(" when 407 then '退款通知单'  end FTransType,   a.FREMARK,CONVERT(CHAR(10), FDate, 120) as FBillData , CONVERT(CHAR(10), FCreateTime, 120) as FCreateTime,b.FCreateOrgName, ");
            // FCycle values 0 to 6 map to Sunday through Saturday. A null FCycle becomes -1 and,
            // like any other value, gives NULL.
            strSql.AppendFormat(" case ISNULL(FCycle,-1)  when 0 then '星期日'  when 1 then '星期一' when 2 then '星期二' ");
            strSql.AppendFormat(" when 3 then '星期三' when 4 then '星期四'  ");
            strSql.AppendFormat(" when 5 then '星期五' when 6 then '星期六' end as FCycle");
            strSql.AppendFormat(" from t_V_VisitorRecord a  ");
            strSql.AppendFormat(" inner join t_BType b on a.FWaiterTypeId =b.FItemID  ");
            // Dates are compared as yyyy-mm-dd text after CONVERT style 120, so BeginDate and
            // EndDate must use that form for string order to match date order. Both bounds are
            // inclusive. Only type 403 rows with a non-empty bill number are kept.
            strSql.AppendFormat(" where      b.FItemID='{0}' and( CONVERT(CHAR(10), FDate, 120)>='{1}' and CONVERT(CHAR(10), FDate, 120)<='{2}' )  and a.FBillNumber<>'' and FTransType=403 ",
                EscapeSqlValue(Btypeid), EscapeSqlValue(BeginDate), EscapeSqlValue(EndDate));
            // UNION, unlike UNION ALL, removes rows that are identical across both halves.
            strSql.AppendFormat(" union ");

            strSql.AppendFormat(" select distinct b.FItemID, b.FBillNumber, b.FItemID as FDetailID,a.FNumber FInterID ,case FTransType when 401 then '采购销售订单'  ");
            strSql.AppendFormat(" when 402 then '收款通知单' when 403 then '销售预约单' when 404 then '销售发票' when 405 then '销售出库单' when 406 then '销售退货单' ");
            strSql.AppendFormat(" when 407 then '退款通知单' end FTransType, a.FREMARK,CONVERT(CHAR(10), FDate, 120) as FBillData , CONVERT(CHAR(10), FCreateTime, 120) as FCreateTime,b.FCreateOrgName,  ");
            // Every row of this half is labelled 非计划拜访 in place of a weekday.
            strSql.AppendFormat(" '非计划拜访' FCycle ");
            strSql.AppendFormat(" from t_V_VisitorRecord a  ");
            strSql.AppendFormat(" inner join t_BType b  on a.FMainTypeId =b.FItemID  ");
            // This half keeps types 411 and 403 whose FOPERATOR is nonzero, so a null operator
            // counts as 0 and is dropped. It has no bill-number test.
            strSql.AppendFormat(" where    b.FItemID='{0}' and ( CONVERT(CHAR(10), FDate, 120)>='{1}' and CONVERT(CHAR(10), FDate, 120)<='{2}')  and FTransType in(411,403)  and ISNULL(FOPERATOR,0)<>0 ",
                EscapeSqlValue(Btypeid), EscapeSqlValue(BeginDate), EscapeSqlValue(EndDate));

            return Common.FillDataTable(Common.GetSqlConnString(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal. A null value
        /// stays null, and string.Format then writes it as an empty string, which gives ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Runs SQL Server queries and updates for customer sign-bill images, customer call plans and
 * delivery lines. Each statement is built as text from the caller's filters. Each public method
 * opens its own helper through CreateDBHelper with CntPara and the given database name, so calls
 * share no state. Date and name values pass through EscapeSqlQuotes before they go inside quoted
 * literals. ID lists and where clauses are written in as passed, so callers supply them as SQL
 * text. Paged methods fill count from a separate count query before they fetch the page.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 定制版本的客户签单及线路查询扩展类
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取指定日期内所有客户签单的图片列表
        /// </summary>
        /// <param name="btypeid">指定的线路</param>
        /// <param name="etypeid">指定的送货员</param>
        /// <param name="begindate">查询的开始日期</param>
        /// <param name="enddate">查询的结束日期</param>
        /// <param name="zero">指定的签单状态</param>
        /// <param name="page">查询的页码</param>
        /// <param name="pagesize">每页查询的数量</param>
        /// <param name="count">查询的总数量</param>
        /// <returns></returns>
        public override DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero, int page, int pagesize, ref int count, string DBName)
        {
            // wherel selects bills in the date range. wheret selects fully paid bills of type 2 or
            // 3 in the range. wherell selects bills in the range other than those fully paid ones.
            // All three also carry the line filter.
            string wherel = "", wherell = "", wheret = "";
            //根据参数封装查询条件
            string who = "";
            string invoicedcusids = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // btypeid is a comma-separated ID list placed inside IN(...). It is matched to
                // customers through the ItemName of child rows whose parent has PlanConfirm=0.
                wherel = string.Concat(wherel, " and t_Customer.BusinessTypeID in (select C.ItemName from T_Customer C join T_Customer B on C.ParentID=B.ItemID WHERE B.PlanConfirm=0 AND C.ItemID IN(", btypeid, "))");
                wherell = string.Concat(wherell, " and t_Customer.BusinessTypeID in (select C.ItemName from T_Customer C join T_Customer B on C.ParentID=B.ItemID WHERE B.PlanConfirm=0 AND C.ItemID IN(", btypeid, "))");
                wheret = string.Concat(wheret, " and t_Customer.BusinessTypeID in (select C.ItemName from T_Customer C join T_Customer B on C.ParentID=B.ItemID WHERE B.PlanConfirm=0 AND C.ItemID IN(", btypeid, "))");
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                who = string.Concat(who, " and t_SaleBilll.EmployeeID in (", etypeid, ")");
            }

            // Dates apply only when both are given. The range includes begindate and excludes
            // enddate, and customers '0000' and '1' are left out.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                wherel = string.Concat(wherel, " and t_SaleBilll.BillDate>='", EscapeSqlQuotes(begindate), "' and t_SaleBilll.BillDate<'", EscapeSqlQuotes(enddate), "' and t_SaleBilll.CustomerID <> '0000' and t_SaleBilll.CustomerID <> '1' ");
                // A bill counts as fully paid when it is type 2 or 3, FactPayMoney is at least
                // FactSaleMoney and the payment is not zero.
                wherell = string.Concat(wherell, " and t_SaleBilll.BillID not in (select BillID from t_SaleBilll where BillTypeID in (2,3) and FactPayMoney>=FactSaleMoney and ABS(FactPayMoney)<>0) and t_SaleBilll.BillDate>='", EscapeSqlQuotes(begindate), "' and t_SaleBilll.BillDate<'", EscapeSqlQuotes(enddate), "' and t_SaleBilll.CustomerID <> '0000' and t_SaleBilll.CustomerID <> '1' ");
                wheret = string.Concat(wheret, " and t_SaleBilll.BillID in (select BillID from t_SaleBilll where BillTypeID in (2,3) and FactPayMoney>=FactSaleMoney and ABS(FactPayMoney)<>0 and BillDate>='", EscapeSqlQuotes(begindate), "' and BillDate<'", EscapeSqlQuotes(enddate), "')");
            }
            // With no status in zero, only customers that already have a non-empty SeniorSignImage
            // are returned; any non-empty zero drops that requirement.
            if (string.IsNullOrEmpty(zero))
            {
                invoicedcusids = string.Concat(invoicedcusids, " and isnull(SeniorSignImage,'')<>''");
            }

            DbHelperSQL helper = this.CreateDBHelper(CntPara, DBName);
            // Placeholders are {0} wherel, {1} wheret, {2} wherell, {3} the employee filter and
            // {4} the image filter. A customer is counted when it has a bill under wherel and also
            // one under wheret or wherell.
            string strSql = "SELECT cus.ItemID FROM t_Customer cus WHERE 0=0{4}" +
                " AND cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{0}{3})" +
                " AND (cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{1}{3})" +
                " OR cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{2}{3}))";
            // count is the number of customer rows the query returns, not a COUNT(*) value.
            count = helper.Query(string.Format(string.Format(strSql, wherel, wheret, wherell, who, invoicedcusids))).Tables[0].Rows.Count;

            DbHelperSQL helperDetail = this.CreateDBHelper(CntPara, DBName);
            // Customers are numbered by Number, and the page is the TOP pagesize rows after (page
            // - 1) * pagesize; page 3 with pagesize 20 gives rows 41 to 60. Type is 2 when the
            // customer has a fully paid bill in range, otherwise 1 when it has another bill in
            // range. LastBillDate is the latest bill under wherel and the employee filter.
            string strSqlDetail = "SELECT TOP {0} * FROM ( " +
                                "SELECT (ROW_NUMBER() OVER(ORDER BY cus.Number)) as row, cus.*," +
                                " (SELECT max(t_SaleBilll.BillDate) FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE t_SaleBilll.CustomerID = cus.ItemID{1}{4}) as LastBillDate," +
                                " ( CASE WHEN cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{2}{4}) THEN 2 " +
                                "WHEN cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{3}{4}) THEN 1 END ) AS Type" +
                                " FROM t_Customer cus WHERE 0=0{10}" +
                                " AND cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{6}{9})" +
                                " AND (cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{7}{9})" +
                                " OR cus.ItemID IN (SELECT t_SaleBilll.CustomerID FROM t_SaleBilll INNER JOIN t_Customer ON t_Customer.ItemID = t_SaleBilll.CustomerID WHERE 0=0{8}{9}))" +
                                " ) as temp where temp.row > ({5} - 1) * {0} order by temp.row";

            // Arguments {6} to {10} repeat the filters so the outer WHERE selects the same
            // customers as the count query above.
            return helperDetail.Query(string.Format(strSqlDetail, pagesize, wherel, wheret, wherell, who, page, wherel, wheret, wherell, who, invoicedcusids)).Tables[0];
        }

        /// <summary>
        /// 修改客户拜访计划信息
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="etypeid"></param>
        /// <param name="date"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // etypeid and billid are written unquoted, so they must be numeric text. The single
            // date sets both SeniorCallDate and SeniorSignDate.
            strSql.Append(string.Concat("update t_Customer set SeniorCallPlanning=", etypeid, ",SeniorCallPlanName='", EscapeSqlQuotes(name), "',SeniorCallDate='", EscapeSqlQuotes(date), "',SeniorSignDate='", EscapeSqlQuotes(date), "' where ItemID=", billid, ""));

            // The result is the number of customer rows updated; it is 0 when no ItemID matches
            // billid.
            int rowsaffected = CreateDBHelper(CntPara, DBName).ExecuteCommand(strSql.ToString());
            return rowsaffected;
        }

        /// <summary>
        /// 根据客户ID获取客户信息
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // billid is compared with CustomerID and customerid with ItemID. Only confirmed
            // customers whose repeal and disable flags are 0 or null are returned.
            strSql.Append(string.Concat("select * from t_Customer where CustomerID=", billid, " and PlanConfirm=1 and ( (isNull(RepealStatus, 0) = 0) AND (isNull(DisableStatus, 0) = 0))  and ItemID=", customerid, ""));
            return CreateDBHelper(CntPara, DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Pages lines under any parent other than '00000', with where added as an extra AND
        /// condition. count gets the total before the page is read.
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder builder = new StringBuilder("");
            if (!string.IsNullOrEmpty(where))
            {
                builder.Append(string.Concat(" and ", where, " "));
            }
            string str = "select count(*) from T_Line where ParentID <> '00000'" + builder.ToString();

            count = (int)CreateDBHelper(CntPara, DBName).GetSingle(str);
            StringBuilder builder2 = new StringBuilder();
            // The page skips the first (page - 1) * pagesize ItemIDs ordered by Number and takes
            // the next pagesize. Page 2 with size 10 returns the 11th to 20th lines, and page 1
            // skips none.
            string[] sql = { "DECLARE @size int; SET @size = ", pagesize.ToString(), "; SELECT TOP (@size) ItemID, Number,  Name,  ParentID,  DetailID, SeniorSignImage FROM T_Line where ParentID <> '00000'", builder.ToString(), " and ItemID not in (select TOP ((", page.ToString(), " - 1) * @size) ItemID FROM T_Line where ParentID <> '00000'", builder.ToString(), " order by Number) order by Number" };
            builder2.Append(string.Format(string.Concat(sql)));

            return CreateDBHelper(CntPara, DBName).Query(builder2.ToString()).Tables[0];
        }

        public override DataTable GetCusByLodeList(string lodeid, string where, string DBName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(where))
            {
                str = string.Concat("and ", where, " ");
            }
            DbHelperSQL helper = this.CreateDBHelper(CntPara, DBName);
            // lodeid sits inside one quoted literal, so it matches a single ParentID. Only
            // customers that are neither repealed nor disabled are listed, ordered by Number.
            string[] sql = { "select ItemID,Name,DetailID from T_Customer where ParentID in ('", lodeid, "') and ( (isNull(RepealStatus, 0) = 0) AND (isNull(DisableStatus, 0) = 0)) ", str, " order by Number" };
            return helper.Query(string.Concat(sql)).Tables[0];
        }

        private static string EscapeSqlQuotes(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal. Null comes
            // back as null, which string.Concat writes as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

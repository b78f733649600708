/*
 * Reads promotion-rule lists and per-kind sales summaries from a database chosen by name on each
 * call, and returns each result as a DataTable. Every method first gets a DbHelperSQL for ConnStr
 * and the given DBName, builds SQL text, binds its inputs as SqlParameter objects and returns the
 * first table of the result. The five promotion-rule methods differ only in the PromoRuleRangeID
 * they filter on and the code they pass to dbo.GetRelevanceTranToStr for the Combination column.
 * The two summary methods build the same kind and date parameters and fill a row count through
 * their ref argument with one query. They then assemble a second query from string fragments and
 * run it with the same parameter array.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
    {
		/// <summary>
		/// 构架方法
		/// </summary>
        public IxreDex_12_0()
        {

        }

        #region 促销执行规则单据范围
        /// <summary>
        /// 促销执行规则（单据）
        /// </summary>
        public override DataTable GetPromoRule_List(string BillNumberID, string DBName)
        {
            // The helper is looked up on every call from ConnStr and DBName, so the target
            // database can change from one call to the next.
            DbHelperSQL dbH = Get_DbHelperSQL(ConnStr, DBName);
            // Range 0 is the only range whose rows carry no Combination column. Only enabled rules
            // (IsEnable=1) for the given bill number are listed. NOLOCK reads without taking
            // shared locks, so rows from uncommitted transactions can show up.
            string sql = @"SELECT  No ,Mnemonic ,CustomerBillNo 
                            FROM    PromoRule WITH ( NOLOCK )
                            WHERE   PromoRuleRangeID = 0 
                            AND BillNumberID=@BillNumberID 
                            AND IsEnable=1";
            // BillNumberID is bound as a string parameter rather than spliced into the text, so
            // its value cannot change the shape of the SQL.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) };
            // Only the first table of the returned set is handed back. Callers get the columns No,
            // Mnemonic and CustomerBillNo.
            return dbH.Query(sql, par).Tables[0];
        }
        /// <summary>
        /// 促销执行规则（商品类型）
        /// </summary>
        public override DataTable GetPromoRulePtype(string BillNumberID, string DBName)
        {
            // string.Format gets no arguments here, and the text holds no braces, so it returns
            // the SQL unchanged. Range 1 adds Combination, which is the result of
            // dbo.GetRelevanceTranToStr called with 0, the rule's NO and code 0.
            string sql = string.Format(@"SELECT  No ,Mnemonic ,CustomerBillNo , Combination = dbo.GetRelevanceTranToStr(0,NO,0)
                            FROM    PromoRule WITH ( NOLOCK )
                            WHERE   PromoRuleRangeID = 1
                            AND BillNumberID=@BillNumberID
                            AND IsEnable=1");
            // The helper is obtained after the SQL is built here; the order does not matter,
            // because nothing in the text depends on it.
            DbHelperSQL dbH = Get_DbHelperSQL(ConnStr, DBName);
            // _sql is just a second reference to the same string, and it is the text that gets
            // executed.
            string _sql = sql;
            // BillNumberID is bound as a parameter, the same way as in the range 0 query.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) };
            // The result has the range 0 columns plus Combination.
            return dbH.Query(_sql, par).Tables[0];
        }

        /// <summary>
        /// 促销执行规则（零售客户类型）
        /// </summary>
        public override DataTable GetPromoRuleBtype(string BillNumberID, string DBName)
        {
            // Gets the per-call helper for the named database.
            DbHelperSQL dbH = Get_DbHelperSQL(ConnStr, DBName);
            // Range 2 rows get Combination from dbo.GetRelevanceTranToStr with code 1. The codes
            // do not follow range order: ranges 1, 2, 3 and 4 pass 0, 1, 7 and 5. A new range
            // therefore needs its code chosen explicitly; it cannot be derived from the range
            // number.
            string sql = @"SELECT  No ,Mnemonic ,CustomerBillNo ,
		                            Combination = dbo.GetRelevanceTranToStr(0,NO,1)
                            FROM    PromoRule WITH ( NOLOCK )
                            WHERE   PromoRuleRangeID = 2
                            AND BillNumberID=@BillNumberID
                            AND IsEnable=1";
            // BillNumberID is bound as a parameter, as in the other range queries.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) };
            // The first result table is returned with the Combination column included.
            return dbH.Query(sql, par).Tables[0];
        }

        /// <summary>
        /// 促销执行规则（商品）
        /// </summary>
        public override DataTable GetPromoRuleStock(string BillNumberID, string DBName)
        {
            // Gets the per-call helper for the named database.
            DbHelperSQL dbH = Get_DbHelperSQL(ConnStr, DBName);
            // Range 3 rows get Combination from dbo.GetRelevanceTranToStr with code 7. Like the
            // other ranges, it lists only enabled rules for the given bill number.
            string sql = @"SELECT  No ,Mnemonic ,CustomerBillNo ,  
		                      Combination = dbo.GetRelevanceTranToStr(0,NO,7)
                        FROM    PromoRule WITH ( NOLOCK )
                        WHERE   PromoRuleRangeID = 3
                        AND BillNumberID=@BillNumberID
                        AND IsEnable=1";
            // BillNumberID is bound as a parameter, as in the other range queries.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) };
            // The first result table is returned to the caller.
            return dbH.Query(sql, par).Tables[0];
        }
        /// <summary>
        /// 促销执行规则（员工）
        /// </summary>
        public override DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
        {
            // Gets the per-call helper for the named database.
            DbHelperSQL dbH = Get_DbHelperSQL(ConnStr, DBName);
            // Range 4 rows get Combination from dbo.GetRelevanceTranToStr with code 5.
            string sql = @"SELECT  No ,Mnemonic ,CustomerBillNo , Combination = dbo.GetRelevanceTranToStr(0,NO,5)
                            FROM    PromoRule WITH ( NOLOCK )
                            WHERE   PromoRuleRangeID = 4
                            AND BillNumberID=@BillNumberID
                            AND IsEnable=1";
            // BillNumberID is bound as a parameter, as in the other range queries.
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) };
            // The first result table is returned to the caller.
            return dbH.Query(sql, par).Tables[0];
        }
        #endregion
        /// <summary>
        /// Summarises sales figures per kind over an optional date window for one page, and reports
        /// a row count through count. The count query and the page query are two separate round
        /// trips that share one parameter array.
        /// </summary>
        public override DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName)
        {
            // strWhere collects extra WHERE fragments. It is appended after a trailing WHERE 1 =
            // 1, so every fragment must start with AND.
            string strWhere = "";
            // EmployeeKind falls back to "1" when it is null or empty. Day strings are widened to
            // whole days: a DateBegin value D becomes "D 00:00:00" and a DateEnd value E becomes
            // "E 23:59:59", so a window where D equals E still covers that full day. An empty
            // input is sent as an empty string, not as DBNull.
            SqlParameter[] parameters = {
                new SqlParameter("@EmployeeKind", string.IsNullOrEmpty(model.EmployeeKind)?"1":model.EmployeeKind),
                new SqlParameter("@DateBegin",!string.IsNullOrEmpty(model.DateBegin)? model.DateBegin+" 00:00:00" : ""),
                new SqlParameter("@DateEnd", !string.IsNullOrEmpty(model.DateEnd)? model.DateEnd+" 23:59:59" : "")
            };
            // The SQL ISNULL fallbacks, 2001-01-01 and 2999-01-01, take effect only when a
            // parameter arrives as SQL NULL. The clause is built here and then discarded at the
            // next step if no start day was given.
            strWhere += " AND AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01') AND ISNULL(@DateEnd,'2999-01-01')";
            // Only DateBegin decides whether the clause stays. A DateEnd on its own never adds it,
            // while a DateBegin without a DateEnd keeps it.
            if (string.IsNullOrEmpty(model.DateBegin))
            {
                // Clearing strWhere leaves the date filter only inside the inner queries.
                strWhere = "";
            }
            // The count query joins SectionKindExpand to several sources. These are the kinds
            // found in EmployeeSalesDataProfit inside the window, the lowest hrPSNDoc ID per kind
            // and Def5 where FID is above zero, and the lowest hrPSInfo ID per person with no
            // ExitDate. It then goes through hrDocPosition and BasDepartment with inner joins, so
            // a kind that lacks any of these links drops out. count is set to the number of rows
            // in the returned table; the COUNT value inside that row is not read.
            count = this.Get_DbHelperSQL(ConnStr, DBName).Query(@"SELECT
		                                            COUNT(EA.EncodingName)
	                                            FROM
		                                            dbo.SectionKindExpand se WITH (NOLOCK)
		                                            INNER JOIN (
			                                            SELECT
				                                            ISNULL(ed.EmployeeKindID,@EmployeeKind) AS EmployeeKindID 
			                                            FROM( 
			                                            SELECT
				                                            * 
			                                            FROM
				                                            EmployeeSalesDataProfit e WITH ( NOLOCK )
			                                            WHERE
				                                            AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01')
				                                            AND ISNULL(@DateEnd,'2999-01-01')
				                                            AND @EmployeeKind IN (SELECT EmployeeKindID FROM(SELECT @EmployeeKind AS EmployeeKindID UNION SELECT 1 UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 4) EK) 
			                                            GROUP BY
				                                            e.EmployeeKindID ) ed
			                                            INNER JOIN (
				                                            SELECT
					                                            hr.kind ,
					                                            MIN(hr.ID) AS ID ,
					                                            hr.Def5
				                                            FROM
					                                            hrPSNDoc hr WITH ( NOLOCK )
				                                            WHERE
					                                            hr.FID > 0
				                                            GROUP BY
					                                            hr.kind ,
					                                            hr.Def5
			                                            ) hp ON ed.EmployeeKindID = hp.Def5
			                                            INNER JOIN( SELECT psinfo.hrPSNDocID ,MIN(psinfo.ID) AS ID FROM hrPSInfo psinfo WITH ( NOLOCK) WHERE ExitDate is null GROUP BY psinfo.hrPSNDocID) psinfo  ON psinfo.ID =hp.ID 
			                                            INNER JOIN hrDocPosition b WITH ( NOLOCK ) ON b.ID = psinfo.hrPSNDocID
			                                            INNER JOIN BasDepartment st WITH ( NOLOCK ) ON st.ID =b.Def3
		                                            WHERE
			                                            1 = 1 ) EA
		                                            ON EA.EmployeeKindID = se.ID
	                                            WHERE
		                                            1 = 1" + strWhere, parameters).Tables[0].Rows.Count;
            // The page query groups by kind and store. It sums TotalSales, SalesCash, SalesNumber,
            // PieceRate, SERate and CalculationCoefficient, and derives OtherPayments as
            // TotalSales minus SalesCash; for example, 500 and 320 give 180. Stores are limited to
            // BasStore rows with LowerShelfToken = 0 that have a matching BasArea. Position and
            // department use LEFT JOIN here, so a missing row keeps the person. The outer select
            // turns each figure into DECIMAL(16,2), with ISNULL giving 0 for a NULL sum, and
            // orders by se.ID.
            string query = @"
                                            SELECT
	                                            se.ID AS EmployeeKindID,
	                                            se.[Name] AS EmployeeKindName,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.TotalSales,0)) AS TotalSales,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SalesCash,0)) AS SalesCash ,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.OtherPayments,0)) AS OtherPayments ,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SalesNumber,0)) AS SalesNumber,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.PieceRate,0)) AS PieceRate,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SERate,0)) AS SERate,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.CalculationCoefficient,0.00)) AS CalculationCoefficient,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.TradingArea,0)) AS TradingArea
                                            FROM
	                                            dbo.SectionKindExpand se WITH (NOLOCK)
	                                            INNER JOIN (
		                                            SELECT
			                                            ed.EmployeeKindID,
			                                            COUNT( hp.ID ) AS RecordsNumber ,
			                                            SUM( hp.TotalSales ) AS TotalSales ,
			                                            SUM( hp.SalesCash ) AS SalesCash ,
			                                            SUM( hp.TotalSales ) - SUM( hp.SalesCash ) AS OtherPayments ,
			                                            SUM( hp.SalesNumber ) AS SalesNumber ,
			                                            SUM( hp.PieceRate ) AS PieceRate ,
			                                            SUM( hp.SERate ) AS SERate ,
			                                            SUM( hp.CalculationCoefficient ) AS CalculationCoefficient ,
			                                            COUNT( ed.ID ) AS EmployeeCount ,
			                                            st.ID AS StoreID ,
			                                            MAX( hp.CommissionsRules ) AS CommissionsRules ,
			                                            st.[Name] AS StoreName ,
			                                            st.AreaName AS TradingArea
		                                            FROM(SELECT
			                                                    * 
		                                                    FROM
			                                                    EmployeeSalesDataProfit e WITH ( NOLOCK )
		                                                    WHERE
			                                                    AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01')
			                                                    AND ISNULL(@DateEnd,'2999-01-01')
                                                                AND @EmployeeKind IN (SELECT EmployeeKindID FROM(SELECT @EmployeeKind AS EmployeeKindID UNION SELECT 1 UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 4) EK) 
		                                                    GROUP BY
			                                                    e.EmployeeKindID) ed
		                                            INNER JOIN (
			                                            SELECT
				                                            b.ID ,
				                                            b.[Name] ,
				                                            b.POINT ,
				                                            b.QR_CodeLink ,
				                                            a.NAME AS AreaName
			                                            FROM
				                                            BasStore b WITH ( NOLOCK )
				                                            INNER JOIN BasArea a WITH (NOLOCK) ON a.ID = b.AreaID
			                                            WHERE
				                                            b.LowerShelfToken = 0 ) st ON st.ID = ed.StoreID
		                                            INNER JOIN (
			                                            SELECT
				                                            hr.kind ,
				                                            MIN(hr.ID) AS ID ,
				                                            hr.Def5 ,
				                                            MIN(ISNULL(hr.UploadCodeType,0)) AS UploadCodeType
			                                            FROM
				                                            hrPSNDoc hr WITH ( NOLOCK )
			                                            WHERE
				                                            hr.FID > 0
			                                            GROUP BY
				                                            hr.kind ,
				                                            hr.Def5
		                                            ) hp ON ed.EmployeeKindID = hp.Def5
		                                            INNER JOIN( SELECT psinfo.hrPSNDocID ,MIN(psinfo.ID) AS ID FROM hrPSInfo psinfo WITH ( NOLOCK) WHERE ExitDate is null GROUP BY psinfo.hrPSNDocID) psinfo  ON psinfo.ID =hp.ID INNER JOIN hrPSNDoc eh WITH (NOLOCK) ON eh.ID=psinfo.hrPSNDocID
		                                            LEFT JOIN (
			                                            SELECT
				                                            b.hrPSNDocID , MIN(b.ID) AS ID ,
				                                            MIN(b.Def3) AS Def3
			                                            FROM
				                                            hrDocPosition b WITH ( NOLOCK )
			                                            GROUP BY b.hrPSNDocID
		                                            ) AS b ON b.hrPSNDocID = eh.ID
		                                            LEFT JOIN BasDepartment bd on bd.ID = b.Def3
		                                            WHERE 1=1 
		                                            GROUP BY
			                                            ed.EmployeeKindID ,
			                                            st.ID ,
			                                            st.[Name] ,
			                                            st.AreaName
	                                            ) EA
		                                            ON EA.EmployeeKindID = se.ID
                                            WHERE
	                                            1 = 1 
                                            ORDER BY 
	                                            se.ID ";
            // A fresh helper lookup is done for the page query; the count query used its own.
            DbHelperSQL dst = this.Get_DbHelperSQL(ConnStr, DBName);
            // The nine slots are joined in order by string.Concat, which treats a null element as
            // empty, so slots 0, 6 and 8 add nothing as written. Slot 1 holds PageNum, slot 2 the
            // query, slots 3 and 7 strWhere, slot 4 the enable filter and slot 5 PageIndex.
            string[] sqls = new string[] { "", null, null, null, null, null, null, null, null };
            // PageNum is written into the text with ToString, so it lands in the SQL as digits
            // rather than as a parameter.
            int num = model.PageNum;
            sqls[1] = num.ToString();
            sqls[2] = query;
            // strWhere is empty unless a start day was given, so this slot and slot 7 are either
            // both empty or both hold the date clause.
            sqls[3] = strWhere;
            // The enable filter is the only fragment that is always present, whatever the inputs.
            sqls[4] = "AND se.IsEnable=1";
            // PageIndex is written into the text as digits, like PageNum.
            int num2 = model.PageIndex;
            sqls[5] = num2.ToString();
            sqls[7] = strWhere;
            // The same parameters array is sent again, so the kind and date values used for the
            // page match those used for count.
            return dst.Query(string.Concat(sqls), parameters).Tables[0];
        }

        /// <summary>
        /// Builds the stock-side summary for one page. Its parameters, date handling and fragment
        /// assembly match GetBelratorEmployeeTable.
        /// </summary>
        public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
        {
            // Follows the same fragment rule as the employee variant: anything appended after
            // WHERE 1 = 1 starts with AND.
            string strWhere = "";
            // These are the same defaults as the employee variant: kind "1" when missing, and day
            // strings widened to 00:00:00 and 23:59:59.
            SqlParameter[] parameters = {
                new SqlParameter("@EmployeeKind", string.IsNullOrEmpty(model.EmployeeKind)?"1":model.EmployeeKind),
                new SqlParameter("@DateBegin",!string.IsNullOrEmpty(model.DateBegin)? model.DateBegin+" 00:00:00" : ""),
                new SqlParameter("@DateEnd", !string.IsNullOrEmpty(model.DateEnd)? model.DateEnd+" 23:59:59" : "")
            };
            // Built unconditionally, then dropped below when no start day was given.
            strWhere += " AND AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01') AND ISNULL(@DateEnd,'2999-01-01')";
            // As before, only DateBegin decides whether the date clause is kept.
            if (string.IsNullOrEmpty(model.DateBegin))
            {
                // Without a start day, the date filter exists only inside the inner queries.
                strWhere = "";
            }
            // Differs from the employee count only in using LEFT JOIN for hrDocPosition and
            // BasDepartment, so a kind is not dropped when a person has no position or department
            // row. count again takes the number of rows returned.
            count = this.Get_DbHelperSQL(ConnStr, DBName).Query(@"SELECT
		                                            COUNT(EA.EncodingName)
	                                            FROM
		                                            dbo.SectionKindExpand se WITH (NOLOCK)
		                                            INNER JOIN (
			                                            SELECT
				                                            ISNULL(ed.EmployeeKindID,@EmployeeKind) AS EmployeeKindID 
			                                            FROM( 
			                                            SELECT
				                                            * 
			                                            FROM
				                                            EmployeeSalesDataProfit e WITH ( NOLOCK )
			                                            WHERE
				                                            AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01')
				                                            AND ISNULL(@DateEnd,'2999-01-01')
				                                            AND @EmployeeKind IN (SELECT EmployeeKindID FROM(SELECT @EmployeeKind AS EmployeeKindID UNION SELECT 1 UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 4) EK) 
			                                            GROUP BY
				                                            e.EmployeeKindID ) ed
			                                            INNER JOIN (
				                                            SELECT
					                                            hr.kind ,
					                                            MIN(hr.ID) AS ID ,
					                                            hr.Def5
				                                            FROM
					                                            hrPSNDoc hr WITH ( NOLOCK )
				                                            WHERE
					                                            hr.FID > 0
				                                            GROUP BY
					                                            hr.kind ,
					                                            hr.Def5
			                                            ) hp ON ed.EmployeeKindID = hp.Def5
			                                            INNER JOIN( SELECT psinfo.hrPSNDocID ,MIN(psinfo.ID) AS ID FROM hrPSInfo psinfo WITH ( NOLOCK) WHERE ExitDate is null GROUP BY psinfo.hrPSNDocID) psinfo  ON psinfo.ID =hp.ID  
			                                            LEFT JOIN hrDocPosition b WITH ( NOLOCK ) ON b.ID = psinfo.hrPSNDocID
			                                            LEFT JOIN BasDepartment st WITH ( NOLOCK ) ON st.ID =b.Def3
		                                            WHERE
			                                            1 = 1 ) EA
		                                            ON EA.EmployeeKindID = se.ID
	                                            WHERE
		                                            1 = 1" + strWhere, parameters).Tables[0].Rows.Count;
            // Apart from whitespace, this text matches the employee variant's page query, so any
            // change to the summary's columns or joins has to be made in both methods.
            string query = @"
                                            SELECT
	                                            se.ID AS EmployeeKindID,
	                                            se.[Name] AS EmployeeKindName,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.TotalSales,0)) AS TotalSales,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SalesCash,0)) AS SalesCash ,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.OtherPayments,0)) AS OtherPayments ,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SalesNumber,0)) AS SalesNumber,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.PieceRate,0)) AS PieceRate,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.SERate,0)) AS SERate,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.CalculationCoefficient,0.00)) AS CalculationCoefficient,
	                                            CONVERT(DECIMAL(16,2),ISNULL(EA.TradingArea,0)) AS TradingArea
                                            FROM
	                                            dbo.SectionKindExpand se WITH (NOLOCK)
	                                            INNER JOIN (
		                                            SELECT
			                                            ed.EmployeeKindID,
			                                            COUNT( hp.ID ) AS RecordsNumber ,
			                                            SUM( hp.TotalSales ) AS TotalSales ,
			                                            SUM( hp.SalesCash ) AS SalesCash ,
			                                            SUM( hp.TotalSales ) - SUM( hp.SalesCash ) AS OtherPayments ,
			                                            SUM( hp.SalesNumber ) AS SalesNumber ,
			                                            SUM( hp.PieceRate ) AS PieceRate ,
			                                            SUM( hp.SERate ) AS SERate ,
			                                            SUM( hp.CalculationCoefficient ) AS CalculationCoefficient ,
			                                            COUNT( ed.ID ) AS EmployeeCount ,
			                                            st.ID AS StoreID ,
			                                            MAX( hp.CommissionsRules ) AS CommissionsRules ,
			                                            st.[Name] AS StoreName ,
			                                            st.AreaName AS TradingArea
		                                            FROM(SELECT
			                                                    * 
		                                                    FROM
			                                                    EmployeeSalesDataProfit e WITH ( NOLOCK )
		                                                    WHERE
			                                                    AccDataModifyDate BETWEEN ISNULL(@DateBegin,'2001-01-01')
			                                                    AND ISNULL(@DateEnd,'2999-01-01')
                                                                AND @EmployeeKind IN (SELECT EmployeeKindID FROM(SELECT @EmployeeKind AS EmployeeKindID UNION SELECT 1 UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 4) EK) 
		                                                    GROUP BY
			                                                    e.EmployeeKindID ) ed
		                                            INNER JOIN (
			                                            SELECT
				                                            b.ID ,
				                                            b.[Name] ,
				                                            b.POINT ,
				                                            b.QR_CodeLink ,
				                                            a.NAME AS AreaName
			                                            FROM
				                                            BasStore b WITH ( NOLOCK )
				                                            INNER JOIN BasArea a WITH (NOLOCK) ON a.ID = b.AreaID
			                                            WHERE
				                                            b.LowerShelfToken = 0 ) st ON st.ID = ed.StoreID
		                                            INNER JOIN (
			                                            SELECT
				                                            hr.kind ,
				                                            MIN(hr.ID) AS ID ,
				                                            hr.Def5 ,
				                                            MIN(ISNULL(hr.UploadCodeType,0)) AS UploadCodeType
			                                            FROM
				                                            hrPSNDoc hr WITH ( NOLOCK )
			                                            WHERE
				                                            hr.FID > 0
			                                            GROUP BY
				                                            hr.kind ,
				                                            hr.Def5
		                                            ) hp ON ed.EmployeeKindID = hp.Def5
		                                            INNER JOIN( SELECT psinfo.hrPSNDocID ,MIN(psinfo.ID) AS ID FROM hrPSInfo psinfo WITH ( NOLOCK) WHERE ExitDate is null GROUP BY psinfo.hrPSNDocID) psinfo  ON psinfo.ID =hp.ID  
		                                            INNER JOIN hrPSNDoc eh WITH (NOLOCK) ON eh.ID=psinfo.hrPSNDocID
                                                            LEFT JOIN (
			                                            SELECT
				                                            b.hrPSNDocID , MIN(b.ID) AS ID ,
				                                            MIN(b.Def3) AS Def3
			                                            FROM
				                                            hrDocPosition b WITH ( NOLOCK ) 
			                                            GROUP BY b.hrPSNDocID
		                                            ) AS b ON b.hrPSNDocID = eh.ID
		                                            LEFT JOIN BasDepartment bd on bd.ID = b.Def3
		                                            WHERE 1=1  
		                                            GROUP BY
			                                            ed.EmployeeKindID ,
			                                            st.ID ,
			                                            st.[Name] ,
			                                            st.AreaName
	                                            ) EA
		                                            ON EA.EmployeeKindID = se.ID
                                            WHERE
	                                            1 = 1 
                                            ORDER BY 
	                                            se.ID ";
            // The page query gets its own helper lookup for the named database.
            DbHelperSQL dst = this.Get_DbHelperSQL(ConnStr, DBName);
            // The slot layout matches the employee variant: PageNum, the query, strWhere, the
            // enable filter, PageIndex and strWhere again, with the null slots contributing
            // nothing.
            string[] sqls = new string[] { "", null, null, null, null, null, null, null, null };
            int num = model.PageNum;
            sqls[1] = num.ToString();
            sqls[2] = query;
            // This slot and slot 7 get the same strWhere, so the date clause appears in both
            // places or in neither.
            sqls[3] = strWhere;
            // The enable filter is added on every call.
            sqls[4] = "AND se.IsEnable=1";
            int num2 = model.PageIndex;
            // PageIndex enters the text as digits, not as a parameter.
            sqls[5] = num2.ToString();
            sqls[7] = strWhere;
            // The shared parameters array binds @EmployeeKind, @DateBegin and @DateEnd for the
            // assembled text.
            return dst.Query(string.Concat(sqls), parameters).Tables[0];
        }
    }
}

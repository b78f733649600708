/*
 * Builds data tables for a sales front end from a per-database SQLite connection. One method
 * returns the entries of one sale bill with promotion and rebate details. The others return sale
 * bills grouped by payment method for a report, or list sale bills. Each method opens its
 * connection with DBHelperSQLite.CreateCon using the connection string for DBName and returns the
 * first table of the result. The report methods build a WHERE fragment from the query object,
 * binding dates and POS as parameters while the payment id from SystemParamConfig is written into
 * the SQL text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using Model;
using System.Linq;
using System.Web;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using Newtonsoft.Json;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Dynamic;
using ICSharpCode.SharpZipLib.Tar;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Selects the entries of bill billnumberid joined to v_INV_Partner rows with FType 0, in
        /// FEntryID order, each prefixed by promoPtype: the smallest matching FStockDiscount, or 0
        /// when no promotion row matches; the loop then rewrites each row in place.
        /// </summary>
        public override DataTable GetPromoPtype(string billnumberid, string DBName)
        {            
            //促销信息   
            DataTable dt = DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable("SELECT\r\n\tisnull((\r\n\t\tSELECT\r\n\t\t\ttop 1 v_promopr.FStockDiscount \r\n\t\tFROM\r\n\t\t\tv_promopr\r\n\t\t\tLEFT JOIN t_icpromopt ON v_promopr.FID = t_icpromopt.FID \r\n\t\t\tAND t_icpromopt.FSeq = v_promopr.FSeq\r\n\t\t\tLEFT JOIN t_icpromopa ON t_icpromopt.FID = t_icpromopa.FID \r\n\t\t\tAND t_icpromopa.fseq = t_icpromopt.FSeq LEFT JOIN t_promopa \r\n\t ON t_promopa.FServerItemID =t_icpromopa.FSeq AND t_promopa.FServerBrID =t_icpromopa.FBrNo WHERE\r\n\t\t\tt_icpromopa.FItemID = T.FItemID AND t_promopa.FServerFID = T_SA_SaleBillEntry.FTranTypePos \r\n\t\t\tAND\r\n\t\t\tF_BF_PROMOTIONTYPE=T_SA_SaleBillEntry.F_BF_PROMOTIONTYPE \r\n\t\t\tAND \r\n\t\t\tT.FType = 0 \r\n\t\tORDER BY\r\n\t\t\tv_promopr.FStockDiscount ASC \r\n\t),0 ) AS promoPtype, * \r\nFROM\r\n\tT_SA_SaleBillEntry\r\n\tLEFT JOIN v_INV_Partner T ON T_SA_SaleBillEntry.FItemID = T.FItemID \r\nWHERE\r\n\tT_SA_SaleBillEntry.FID = @FBillNumberID \r\n\tAND T.FType = 0 \r\nORDER BY\r\n\tT_SA_SaleBillEntry.FEntryID ASC ", new SQLiteParameter("@FBillNumberID", billnumberid)).Tables[0];
            // Runs a separate T_ItemRebate query, on a new connection, for every entry row, keyed
            // by that row's FItemID.
            foreach (DataRow item in dt.Rows)
            {
                //检查是否有返利
                DataTable re = DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable("SELECT * from T_ItemRebate where FItemID=@FItemID", new SQLiteParameter("@FItemID", Convert.ToString(item["FItemID"]))).Tables[0];

                // Collects HTML for the rebate goods; it stays empty unless the count test passes,
                // and in that case promoPtype ends up as an empty string.
                string j = "";
                // Markup and FRemark are only produced when this item has more than ten rebate
                // rows; with ten or fewer, j stays empty and FRemark is left as loaded.
                if (re.Rows.Count > 10) {
                    for (var goodsindex = 0; goodsindex < re.Rows.Count; goodsindex += 1)
                    {
                        // The first rebate row opens the goods-wrap div, e.g. name A, FQTY 2,
                        // FPrice 5 gives <div class="goods-wrap"><div
                        // class="goods-left">A\n2X5;\t</div>.
                        if (goodsindex == 0)
                        {
                            string[] sb = { j, "<div class=\"goods-wrap\"><div class=\"goods-left\">", Convert.ToString(re.Rows[goodsindex]["FItemName"]), "\n", Convert.ToString(re.Rows[goodsindex]["FQTY"]), "X", Convert.ToString(re.Rows[goodsindex]["FPrice"]), ";\t</div>" };
                            j = string.Join("", sb);
                        }
                        else
                        {
                            // Every later row is appended after an extra </div> in front of its
                            // own goods-left div.
                            string[] gan = { j, "</div><div class=\"goods-left\">", Convert.ToString(re.Rows[goodsindex]["FItemName"]), "\n", Convert.ToString(re.Rows[goodsindex]["FQTY"]), "X", Convert.ToString(re.Rows[goodsindex]["FPrice"]), ";\t</div>" };
                            j = string.Join("", gan);
                        }
                        // After the last row, a closing </div> with a carriage return is added;
                        // the carriage return is removed again when promoPtype is set.
                        if (goodsindex == re.Rows.Count - 1)
                        {
                            j += $"\n</div>{"\r"}";
                        }
                        // This comparison uses the entry's original F_Promotion value, so it must
                        // run before F_Promotion is overwritten below.
                        if (Convert.ToString(re.Rows[goodsindex]["FItemName"]) == Convert.ToString(item["F_Promotion"]))
                        {
                            DataRow row = item;
                            string key = "FRemark";
                            // FRemark becomes name, quantity and price joined by spaces, e.g. "A 2
                            // 5"; a later matching rebate row overwrites an earlier one.
                            string[] temp6 = { Convert.ToString(re.Rows[goodsindex]["FItemName"]), " ", Convert.ToString(re.Rows[goodsindex]["FQTY"]), " ", Convert.ToString(re.Rows[goodsindex]["FPrice"]) };
                            row[key] = string.Join("", temp6);
                        }
                    }
                }

                // The column is replaced by a boolean-style value: true for any text other than
                // "0".
                item["F_BF_PROMOTIONTYPE"] = Convert.ToString(item["F_BF_PROMOTIONTYPE"]) != "0";
                // promoPtype loses the discount loaded by the query and now holds the markup text.
                item["promoPtype"] = j.Replace("\r", "");
                // Every row gets the same GetPromoList result, so the per-row promotion value is
                // no longer available after this line.
                item["F_Promotion"] = this.GetPromoList();
            }
            return dt;
        }

        /// <summary>报表的统计
        /// 
        /// </summary>
        /// <returns></returns>

        public override DataTable GetExchangePrizeReportSummary(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport sgb, string DBName)
        {
            // SaleCondition starts empty so WHERE (1=1) matches every bill; each filter appends an
            // AND clause to it.
            string SaleCondition = "";
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // The date filter is applied only when both bounds are given; a single bound is
            // ignored. Both bounds are inclusive.
            if (!string.IsNullOrEmpty(sgb.QueryDateS) && !string.IsNullOrEmpty(sgb.QueryDateE))
            {
                string[] temp1 = { SaleCondition, " AND a.FDate >= @QueryDateS", " AND a.FDate <= @QueryDateE" };
                SaleCondition = string.Join("", temp1);
                parameters.Add(new SQLiteParameter("@QueryDateS", sgb.QueryDateS));
                parameters.Add(new SQLiteParameter("@QueryDateE", sgb.QueryDateE));
            }
            // Groups by cashier, store, payment id, payment label and day, summing amount, cost
            // and quantity. The label is '银联卡' when the settlement id equals FHYMPOS_LJ and
            // F_98_STR2 is '8', otherwise the settlement name.
            return DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable($"select convert(varchar(10),a.FDate,120) as date,(case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end) AS '付款方式', d.FName AS '门店',e.FName as '收银员', Sum(a.FAmount) AS '金额',Sum(b.FCostAmount) as '成本',Sum(b.FQty) as 数量 from T_SA_SaleBill a INNER JOIN T_SA_SaleBillEntry b  ON (b.FID = a.FBillNumberID) LEFT OUTER JOIN t_emp e ON (e.FEmpID = a.FSalerID) LEFT OUTER JOIN t_org d ON (d.FItemID = a.FOrgID) LEFT OUTER JOIN T_SA_REPSETTLE c ON (c.FAutoID = a.F_102) WHERE ( 1=1 {SaleCondition})   GROUP BY e.FEmpID,e.FName, d.FItemID,d.FName,a.F_102,case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end,convert(varchar(10),a.FDate,120)", parameters.ToArray()).Tables[0];

        }

        /// <summary>报表
        /// 
        /// </summary>
        /// <returns></returns>

        public override DataTable GetExchangePrizeReport(Model.Web_Query.Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName)
        {
            // Builds the same date condition as the summary, plus an optional POS filter.
            string SaleCondition = "";
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(sgb.QueryDateS) && !string.IsNullOrEmpty(sgb.QueryDateE))
            {
                string[] temp3 = { SaleCondition, " AND a.FDate >= @QueryDateS", " AND a.FDate <= @QueryDateE" };
                SaleCondition = string.Join("", temp3);
                parameters.Add(new SQLiteParameter("@QueryDateS", sgb.QueryDateS));
                parameters.Add(new SQLiteParameter("@QueryDateE", sgb.QueryDateE));
            }
            if (!string.IsNullOrEmpty(sgb.Query_SaleGiftGiveBackPOS))
            {
                // Because both queries below share SaleCondition and parameters, the POS filter
                // limits the count and the page alike.
                SaleCondition = SaleCondition + " AND a.FPOSID = @POS";
                parameters.Add(new SQLiteParameter("@POS", sgb.Query_SaleGiftGiveBackPOS));
            }
            // The total count is the number of grouped rows from the full, unpaged summary query.
            count = DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable($"select convert(varchar(10),a.FDate,120) as date,(case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end) AS '付款方式', d.FName AS '门店',e.FName as '收银员', Sum(a.FAmount) AS '金额',Sum(b.FCostAmount) as '成本',Sum(b.FQty) as 数量 from T_SA_SaleBill a INNER JOIN T_SA_SaleBillEntry b  ON (b.FID = a.FBillNumberID) LEFT OUTER JOIN t_emp e ON (e.FEmpID = a.FSalerID) LEFT OUTER JOIN t_org d ON (d.FItemID = a.FOrgID) LEFT OUTER JOIN T_SA_REPSETTLE c ON (c.FAutoID = a.F_102) WHERE ( 1=1 {SaleCondition})    GROUP BY e.FEmpID,e.FName, d.FItemID,d.FName,a.F_102,case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end,convert(varchar(10),a.FDate,120)", parameters.ToArray()).Tables[0].Rows.Count;

            // The outer query merges inner groups with the same label, store, date and cashier,
            // newest date first. page is written into LIMIT and pageSize into OFFSET, e.g. page 20
            // and pageSize 40 return up to 20 rows after skipping 40.
            return DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable($"select date as '销售日期', 付款方式 as '支付方式',门店 as '门店',收银员 as '收银员',sum(金额) as '金额',sum(数量) as '数量' from (select convert(varchar(10),a.FDate,120) as date, (case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end) AS '付款方式', d.FName AS '门店',e.FName as '收银员', Sum(a.FAmount) AS '金额',Sum(b.FQty) as 数量 from T_SA_SaleBill a INNER JOIN T_SA_SaleBillEntry b  ON (b.FID = a.FBillNumberID) LEFT OUTER JOIN t_emp e ON (e.FEmpID = a.FSalerID) LEFT OUTER JOIN t_org d ON (d.FItemID = a.FOrgID) LEFT OUTER JOIN T_SA_REPSETTLE c ON (c.FAutoID = a.F_102) WHERE ( 1=1 {SaleCondition})    GROUP BY e.FEmpID,e.FName,d.FItemID, d.FName,a.F_102,case when c.FAutoID = {Model.SystemParamConfig.FHYMPOS_LJ} then case when c.F_98_STR2 ='8'   then '银联卡' else  c.FName end else c.FName end,convert(varchar(10),a.FDate,120))h group by 付款方式,门店, date,收银员 order by date desc LIMIT {page} OFFSET {pageSize}", parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 返回购物员信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetEmployeeSelect(string DBName)
        {
            // Returns every sale bill whose biller is an employee with F_98_DECIMAL1 = 1, newest
            // first, with sourceBillNo cast to integer as FMobile ahead of all bill columns.
            return DBHelperSQLite.CreateCon(DBHelperSQLite.connectionString(DBName)).GetDataTable($"select cast(sourceBillNo as integer) as FMobile,* from T_SA_SaleBill where FBillerID in (select FEmpID from t_emp where F_98_DECIMAL1 = 1) order by FDate desc, FTime DESC");
        }
    }
}

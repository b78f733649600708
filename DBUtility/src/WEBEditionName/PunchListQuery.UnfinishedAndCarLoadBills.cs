/*
 * Builds SQL text for paged listings of unfinished purchase rows and car-load bill headers, a
 * car-load bill's detail rows, and two dropdown lists, and runs it on the database chosen by
 * DBName through DbHelperSQL. Filters are appended as " and ..." fragments after "Where 1=1", and
 * each user-supplied value goes through EscapeSqlLiteral first. Each paged method runs a count
 * query with the same filter and writes the total into the ref count before it runs the page
 * query.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;


namespace DBUtility.WEBEditionName   // V40
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取采购未完成单据
        /// </summary>
        /// <param name="wufi">条件</param>
        /// <param name="count">总行数</param>
        /// <param name="page">页面码</param>
        /// <param name="pageSize">输出行数</param>
        /// <returns>采购未完成单据</returns>
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName = null)
        {
            // tj collects the filter fragments. The date range is added only when both dates are
            // given, so supplying just one of them adds no date filter.
            string tj = "";
            if (!string.IsNullOrEmpty(wufi.StartDate) && !string.IsNullOrEmpty(wufi.EndDate))
            {
                string[] str = new string[6];
                str[0] = tj;
                str[1] = " and A.BillDate >= '";
                str[2] = EscapeSqlLiteral(wufi.StartDate);
                str[3] = "' and A.BillDate <= '";
                str[4] = EscapeSqlLiteral(wufi.EndDate);
                str[5] = "'";
                tj = string.Concat(str);
            }
            //  客商
            if (!string.IsNullOrEmpty(wufi.SupplierCode))
            {
                // Each optional filter is skipped when its value is null or empty, so an empty
                // query object matches all rows.
                tj = string.Concat(tj, " and (A.SupplierCode = '", EscapeSqlLiteral(wufi.SupplierCode), "')");
            }
            //  订单编号
            if (!string.IsNullOrEmpty(wufi.PurchaseOrderBillNo))
            {
                tj = string.Concat(tj, " and (A.PurchaseOrderBillNo = '", EscapeSqlLiteral(wufi.PurchaseOrderBillNo), "')");
            }
            // 物料
            if (!string.IsNullOrEmpty(wufi.FabricNo))
            {
                tj = string.Concat(tj, " and (A.FabricNo = '", EscapeSqlLiteral(wufi.FabricNo), "')");
            }
            // 单据编号
            if (!string.IsNullOrEmpty(wufi.BillNo))
            {
                // Unlike the exact-match filters above, the bill number matches as a substring
                // through LIKE with % on both sides.
                tj = string.Concat(tj, " and (A.BillNo like '%", EscapeSqlLiteral(wufi.BillNo), "%')");
            }

            // count(*) always yields a single row, so Rows[0][0] holds the total for the filtered
            // set and ignores paging.
            count = Convert.ToInt32(DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select count(*) From BelratorWorkBenchUnfinished A Where 1=1", tj)).Tables[0].Rows[0][0]);

            // The paging query skips the first `page` BillNo values in BillNo order and then takes
            // the next pageSize rows, so page is a row offset, not a page number. For example,
            // page=20 and pageSize=10 returns the 21st to 30th rows.
            DbHelperSQL du = DbHelperSQL.GetHelper(DBName);
            string[] str1 = new string[9];
            str1[0] = "Select top ";
            str1[1] = pageSize.ToString();
            str1[2] = " PurchaseOrderBillNo,Sequence,BpValue,FabricNo,BackValue,FabricName,FabricStyleNo,Remark,Unit2,Unit,Declaring,Materiar,Ground,FabricWidth,FabricCombo, FabricWeight,SRemark,Technology,Weight,Layers,Volume,Stands,Colour,ColourV,Width, PurchaseType,PrcType,BoardRate,OrderContractBillNo,PiNo,Iteamnames,IteamsNo,Borderopaquenesss, IteamnamesCount,ContractQuantity,RefreshConsideredValue,ConsideredMoney,PurchaseOrderQuantity, PlanQuantity,PurchaseQuantity,PickingQuantity,InstockQuantity,NoQcQuantity,ReceiveQuantity, ReceiveDate,UnTaxPrice,TaxPrice,UnTaxMoney,TaxMoney,TaxRate,FqTaxPrice,FqUnTaxpurchasePrice, FqTaxpurchasePrice,FqUnTaxMoney,FqTaxMoney,Base_FrgtMoney,Base_OthMoney,Base_PurLossPrice, SPortion,FabricGroupTypeOne,FabricGroupTypeTwo,FabricGroupTypeThree,FabricGroupTypeFour,FabricGroupTypeFive, BillDate,SDeliveryDate,SupplierPiao,FabricFlagNo,WoolFabricFlagNo,kxbz,WidthType From BelratorWorkBenchUnfinished A Where A.BillNo not in (Select top ";
            str1[3] = page.ToString();
            str1[4] = " A.BillNo From BelratorWorkBenchUnfinished A Where 1=1";
            str1[5] = tj;
            str1[6] = " order by A.BillNo)";
            // tj appears a second time here because the outer query needs the same filter as the
            // subquery. Its leading " and" joins it to the "not in (...)" condition.
            str1[7] = tj;
            str1[8] = " order by A.BillNo";

            return du.Query(string.Concat(str1)).Tables[0];
        }

        /// <summary>
        /// 生成下拉条件
        /// </summary>
        /// <returns>下拉条件</returns>
        public override DataTable GetBtypeSelect(string DBName = null)
        {
            // Supplies the user dropdown, with the Acount column renamed to UserName.
            return DbHelperSQL.GetHelper(DBName).Query("SELECT Acount as UserName, Name FROM Users").Tables[0];
        }

        /// <summary>
        /// 生成下拉条件
        /// </summary>
        /// <returns>下拉条件</returns>
        public override DataTable GetBtypeSelectN(string DBName = null)
        {
            // Supplies the business-category dropdown as Btype / TypeName pairs.
            return DbHelperSQL.GetHelper(DBName).Query("SELECT Btype, TypeName FROM BusinessCategoryMenu").Tables[0];
        }

        /// <summary>
        /// 采购发货管理表身
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName = null)
        {
            // Returns every detail row whose billid equals the escaped value exactly.
            return DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select PurchaseOrderBillNo,Sequence,FabricNo,FabricName,Remark,Unit,Attri,Quantity,UnPickingQty,Supplier,Color,Ground,Weight,Volume,Stands,Layers,Width,DeliveryDate,ShipmentDate,ProductDate,UnTaxPrice,TaxPrice from BelratorCarLoadBillBody where billid  = '", EscapeSqlLiteral(billid), "'")).Tables[0];
        }

        /// <summary>
        /// 获取采购发货管理表头
        /// </summary>
        /// <param name="clbi">条件</param>
        /// <param name="page">页面码</param>
        /// <param name="pageSize">输出行数</param>
        /// <param name="count">总行数</param>
        /// <returns>采购发货管理表头</returns>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            
            // 范围-通知单
            string w = "";
            // The bill-number range is inclusive at both ends and compares BillNo as text. It is
            // applied only when both bounds are given.
            if (!string.IsNullOrEmpty(clbi.BeginBillNo) && !string.IsNullOrEmpty(clbi.EndBillNo))
            {
                string[] str = new string[6];
                str[0] = w;
                str[1] = " and BillNo >= '";
                str[2] = EscapeSqlLiteral(clbi.BeginBillNo);
                str[3] = "' and BillNo <= '";
                str[4] = EscapeSqlLiteral(clbi.EndBillNo);
                str[5] = "'";
                w = string.Concat(str);
            }
            // - 客商
            if (!string.IsNullOrEmpty(clbi.Cversion))
            {
                // The Cversion property filters the Supplier column.
                w = string.Concat(w, " and (Supplier = '", EscapeSqlLiteral(clbi.Cversion), "')");
            }

            // The count uses the same filter w as the page query, so count and pages cover the
            // same rows.
            count = Convert.ToInt32(DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select count(*) From BelratorCarLoadBillIndex Where 1=1", w)).Tables[0].Rows[0][0]);

            DbHelperSQL du = DbHelperSQL.GetHelper(DBName);
            string[] str1 = new string[6];
            // The filter sits inside the subquery, so row_number numbers only the filtered rows,
            // ordered by BillDate from 1 upward.
            str1[0] = "Select BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From(Select row_number() over(order by BelratorCarLoadBillIndex.BillDate) as DataIndex, BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From BelratorCarLoadBillIndex Where 1=1 ";
            str1[1] = w;
            str1[2] = ") as temp Where DataIndex >= ";
            // As in the first method, page acts as a row offset. With page=20 and pageSize=10,
            // DataIndex runs from 21 to 30, which is ten rows.
            str1[3] = (page + 1).ToString();
            str1[4] = " And DataIndex <= ";
            str1[5] = (page + pageSize).ToString();
            return du.Query(string.Concat(str1)).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so that a value stays inside its quoted SQL literal; for
        /// example, O'Hara becomes O''Hara. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Converts bill-type names and keys between the naming schemes used by different editions, and
 * reads bill dictionary rows from the Art_Dic table. The static dictionary is the only shared
 * state. GetBIllId and GetBillTypeName each open their own database context, look up one Art_Dic
 * row by Code, and fall back to an empty string after logging if anything throws. GetBillType is a
 * pure string mapping with no database access. The three methods share no state and can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// Holds only static members, so it is never instantiated. Every member can be called directly
    /// and keeps nothing between calls.
    /// </summary>
    public class Billtype
    {
        /// <summary>
        /// Maps bill names used under the WLT edition to another bill name; several keys map to
        /// themselves, such as 调价单 to 调价单. Both 组装 and 组装单 map to 组装单, so the mapping is not
        /// one-to-one and cannot be inverted safely. The collection initializer calls Add, so
        /// adding a duplicate key here would throw during static initialization and make the whole
        /// class unusable. Reading a missing key with the indexer throws KeyNotFoundException;
        /// TryGetValue avoids that.
        /// </summary>
        public static Dictionary<string, string> WLTConvertToBillName = new Dictionary<string, string>()
        {
            { "收付款单","收款单" },
            { "费用支出单","费用支出单" },
            { "调拨出库单","出库_调拨出库" },
            { "调拨入库单","入库_调拨入库" },
            { "调价单","调价单" },
            { "发货单","发货_零售发货单" },
            { "返修用料单","返修用料单" },
            { "返修出货单","返修出货单" },
            { "返修发货单","返修发货单" },
            { "开票","开票" },
            { "零售退货单","退货_退货申请单"},
            { "批发销售单","出库_销售出库" },
            { "批发退货单","退货_批发退货申请单" },
            { "批发退货入库单","入库_批发退货入库" },
            { "生产入库单","入库_生产入库" },
            { "生产投料单","领料_生产领料" },
            { "盘点锁定单","盘点_盘点锁定" },
            { "盘点单","盘点_盘点处理" },
            { "拆零单","拆零单" },
            { "组装","组装单" },
            { "组装单","组装单" },
            { "批发订货会订货","批发订货会订货" },
            { "批发订货会发货","批发销售单" },
            { "批发订货会退货","批发订货会退货" },
            { "采购订货","订货_采购订单" },
            { "采购进货","入库_采购入库" },
            { "采购进货退货","退货_采购退货申请单" },
            { "采购进货退货出库","出库_采购退货" },
            { "零售报价单","出库_零售报价单" },
            { "批发报价单","出库_批发报价单" },
            { "采购报价单","入库_采购报价单" },
            { "价格调整请求单","价格调整_价格调整请求单" },
            { "价格调整处理单","价格调整_价格调整处理单" }
        };


        public static string GetBIllId(string BIllType, string DbName)
        {
            // Stays empty only when the try block throws, so callers see an empty string rather
            // than an exception on failure.
            string result = "";
            // Opening the context is inside the try as well, so a failed connection also ends in
            // the empty-string result.
            try
            {
                // Code is passed as a parameter rather than concatenated into the SQL. Each call
                // reads the ID column of whichever row ExecuteSingle returns for that code.
                string vsql = "select ID from Art_Dic where Code=@Code";
                // The context is chosen from the global Settings.dbType plus the caller's database
                // name. The using block disposes it even when the query throws.
                using (var conn = DBMgr.GetDbContext(Settings.dbType, DbName))
                {
                    // The ID is read as a string whatever its column type. What comes back when no
                    // row matches is decided by ExecuteSingle, not by this method.
                    result = conn.ExecuteSingle<string>(string.Empty, vsql,
                        new
                        {
                            @Code = BIllType
                        },
                        null, null, CommandType.Text);
                }

            }
            catch (Exception ex)
            {
                // The catch variable is never null here, so the full exception text is always
                // appended.
                LogText.LogWrite("GetBIllId error" + (ex == null ? "" : ex.ToString()));
            }
            // Callers cannot tell a logged failure from a lookup that returned an empty value.
            return result;
        }
        /// <summary>
        /// 仅支持佰信通
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BIllType"></param>
        /// <returns></returns>
        public static string GetBillTypeName(string DbName, string BIllType)
        {
            // Returned unchanged if the query or the connection throws.
            string result = "";
            try
            {
                // Same lookup by Code as GetBIllId, but it reads the Name column instead of ID.
                string vsql = "select Name from Art_Dic where Code=@Code";
                using (var conn = DBMgr.GetDbContext(Settings.dbType, DbName))
                {
                    // Uses the same call shape and parameter object as GetBIllId, so both methods
                    // resolve the same Art_Dic row for a given code.
                    result = conn.ExecuteSingle<string>(string.Empty, vsql,
                        new
                        {
                            @Code = BIllType
                        },
                        null, null, CommandType.Text);
                }

            }
            catch (Exception ex)
            {
                // This uses the same GetBIllId error prefix as the other lookup, so log entries
                // from the two methods cannot be told apart by the prefix alone.
                LogText.LogWrite("GetBIllId error" + (ex == null ? "" : ex.ToString()));
            }
            // Empty on exception; otherwise whatever ExecuteSingle produced for the Name column.
            return result;
        }
        /// <summary>
        /// 单据类型转换什么代号
        /// </summary>
        /// <param name="EditionName">版本名称WLT,BXT,CS</param>
        /// <param name="BillType">单据类型</param>
        /// <returns></returns>
        public static string GetBillType(string EditionName, string BillType)
        {

            // Returned as-is when the edition is not one of the three handled values, or when the
            // bill type has no branch in that edition. Both comparisons are ordinal and
            // case-sensitive, so GetBillType("bxt", "Purchase") and GetBillType("BXT", "purchase")
            // both return an empty string.
            string Code = "";
            // 佰信通
            if (EditionName == "BXT")
            {
                // Any key that appears in more than one edition maps to the same code in each of
                // them. Only the set of accepted keys differs between editions.
                if (BillType == "Purchase")  //采购进货
                {
                    Code = "Art_ManuBill_CJGJH";
                }
                else if (BillType == "Returned")  //进货退货
                {
                    // Returned gets its own code; it is not the Purchase code reused.
                    Code = "Art_ManuBill_CJGJHTH";
                }
                else if (BillType == "SortOut")  //分货
                {
                    // SortOut is accepted under BXT and WLT but not CS, so it returns an empty
                    // string for CS.
                    Code = "Art_ManuBill_FH";
                }
                else if (BillType == "SnackBill")  //收发料单
                {
                    Code = "Art_ManuBill_SFL";
                }
                else if (BillType == "CostExpense")  //费用支出单
                {
                    Code = "Art_ManuBill_FYZCD";
                }
                else if (BillType == "PutOutBill")  //生产投料单
                {
                    Code = "Art_ManuBill_SCTL";
                }
                else if (BillType == "BackInBill")  //生产退料单
                {
                    // BackInBill and PutOutBill map to codes that differ only by a trailing D.
                    // Swapping them would still yield a valid-looking code.
                    Code = "Art_ManuBill_SCTLD";
                }
                else if (BillType == "InBill")  //生产入库单
                {
                    Code = "Art_ManuBill_SCRK";
                }
                else if (BillType == "OverOutBill")  //生产出货单
                {
                    // OverOutBill and LossIncome on the next branch exist only in BXT and WLT.
                    Code = "Art_ManuBill_SCXS";
                }
                else if (BillType == "LossIncome")  //报损报益单
                {
                    Code = "Art_ManuBill_BSBY";
                }
                else if (BillType == "PriceMJustify")  //调价单
                {
                    // PriceMJustify maps to the TJD code, which is separate from the JGTZDJ code
                    // that PriceJustify gets below. The two similar keys are not interchangeable.
                    Code = "Art_ManuBill_TJD";
                }
                else if (BillType == "TransferBill")  //调拨单
                {
                    Code = "Art_ManuBill_DBD";
                }
                else if (BillType == "CheckBill")  //盘点单
                {
                    Code = "Art_ManuBill_PD";
                }
                else if (BillType == "CheckLockD")  //盘点锁定单
                {
                    Code = "Art_ManuBill_PDSDD";
                }
                else if (BillType == "InvoiceBill")  //开票
                {
                    Code = "Art_ManuBill_KP";
                }
                else if (BillType == "RetailSummary")  //零售小票
                {
                    // RetailSummary is missing from the CS branch, so it only resolves for BXT and
                    // WLT.
                    Code = "Art_ManuBill_LSXP";
                }
                else if (BillType == "RetailBill")  //零售发货单
                {
                    Code = "Art_ManuBill_LSFH";
                }
                else if (BillType == "RetailBackBill")  //零售退货单
                {
                    Code = "Art_ManuBill_LSTH";
                }
                else if (BillType == "SaleOutBill")  //批发销售单
                {
                    Code = "Art_ManuBill_PFXSD";
                }
                else if (BillType == "OutBill")  //批发销售出库
                {
                    Code = "Art_ManuBill_PFXSCK";
                }
                else if (BillType == "SaleBackBill")  //批发退货
                {
                    Code = "Art_ManuBill_PFTH";
                }
                else if (BillType == "SaleInBill")  //批发退货入库
                {
                    Code = "Art_ManuBill_PFTHRK";
                }
                else if (BillType == "AssemblyBill")  //组装单
                {
                    Code = "Art_ManuBill_ZZD";
                }
                else if (BillType == "SplitBill")  //拆零单
                {
                    Code = "Art_ManuBill_CLD";
                }
                else if (BillType == "PriceJustify")  //价格调整单
                {
                    // PriceJustify is the last BXT key, so under BXT any other value falls through
                    // with Code still empty.
                    Code = "Art_ManuBill_JGTZDJ";
                }
            }
            // 佰信通轻量版
            else if (EditionName == "CS")
            {
                // CS accepts the BXT keys except SortOut, OverOutBill, LossIncome, RetailSummary
                // and PriceJustify. For example, GetBillType("CS", "PriceJustify") returns an
                // empty string, while under BXT it returns Art_ManuBill_JGTZDJ.
                if (BillType == "Purchase")  //采购进货
                {
                    Code = "Art_ManuBill_CJGJH";
                }
                else if (BillType == "Returned")  //进货退货
                {
                    Code = "Art_ManuBill_CJGJHTH";
                }
                else if (BillType == "SnackBill")  //收发料单
                {
                    Code = "Art_ManuBill_SFL";
                }
                else if (BillType == "CostExpense")  //费用支出单
                {
                    Code = "Art_ManuBill_FYZCD";
                }
                else if (BillType == "PutOutBill")  //生产投料单
                {
                    Code = "Art_ManuBill_SCTL";
                }
                else if (BillType == "BackInBill")  //生产退料单
                {
                    Code = "Art_ManuBill_SCTLD";
                }
                else if (BillType == "InBill")  //生产入库单
                {
                    Code = "Art_ManuBill_SCRK";
                }
                else if (BillType == "PriceMJustify")  //调价单
                {
                    Code = "Art_ManuBill_TJD";
                }
                else if (BillType == "TransferBill")  //调拨单
                {
                    Code = "Art_ManuBill_DBD";
                }
                else if (BillType == "CheckBill")  //盘点单
                {
                    Code = "Art_ManuBill_PD";
                }
                else if (BillType == "CheckLockD")  //盘点锁定单
                {
                    Code = "Art_ManuBill_PDSDD";
                }
                else if (BillType == "InvoiceBill")  //开票
                {
                    Code = "Art_ManuBill_KP";
                }
                else if (BillType == "RetailBill")  //零售发货单
                {
                    Code = "Art_ManuBill_LSFH";
                }
                else if (BillType == "RetailBackBill")  //零售退货单
                {
                    Code = "Art_ManuBill_LSTH";
                }
                else if (BillType == "SaleOutBill")  //批发销售单
                {
                    Code = "Art_ManuBill_PFXSD";
                }
                else if (BillType == "OutBill")  //批发销售出库
                {
                    Code = "Art_ManuBill_PFXSCK";
                }
                else if (BillType == "SaleBackBill")  //批发退货
                {
                    Code = "Art_ManuBill_PFTH";
                }
                else if (BillType == "SaleInBill")  //批发退货入库
                {
                    Code = "Art_ManuBill_PFTHRK";
                }
                else if (BillType == "AssemblyBill")  //组装单
                {
                    Code = "Art_ManuBill_ZZD";
                }
                else if (BillType == "SplitBill")  //拆零单
                {
                    // SplitBill is the last CS key; nothing after it is checked for CS.
                    Code = "Art_ManuBill_CLD";
                }
            }
            // 物联通
            else if (EditionName == "WLT")
            {
                // WLT accepts every BXT key with identical codes, plus the order-fair, quotation,
                // merge-package and price-request keys handled further down.
                if (BillType == "Purchase")  //采购进货
                {
                    Code = "Art_ManuBill_CJGJH";
                }
                else if (BillType == "Returned")  //进货退货
                {
                    Code = "Art_ManuBill_CJGJHTH";
                }
                else if (BillType == "SortOut")  //分货
                {
                    Code = "Art_ManuBill_FH";
                }
                else if (BillType == "SnackBill")  //收发料单
                {
                    Code = "Art_ManuBill_SFL";
                }
                else if (BillType == "CostExpense")  //费用支出单
                {
                    Code = "Art_ManuBill_FYZCD";
                }
                else if (BillType == "PutOutBill")  //生产投料单
                {
                    Code = "Art_ManuBill_SCTL";
                }
                else if (BillType == "BackInBill")  //生产退料单
                {
                    Code = "Art_ManuBill_SCTLD";
                }
                else if (BillType == "InBill")  //生产入库单
                {
                    Code = "Art_ManuBill_SCRK";
                }
                else if (BillType == "OverOutBill")  //生产出货单
                {
                    Code = "Art_ManuBill_SCXS";
                }
                else if (BillType == "LossIncome")  //报损报益单
                {
                    Code = "Art_ManuBill_BSBY";
                }
                else if (BillType == "PriceMJustify")  //调价单
                {
                    Code = "Art_ManuBill_TJD";
                }
                else if (BillType == "TransferBill")  //调拨单
                {
                    Code = "Art_ManuBill_DBD";
                }
                else if (BillType == "CheckBill")  //盘点单
                {
                    Code = "Art_ManuBill_PD";
                }
                else if (BillType == "CheckLockD")  //盘点锁定单
                {
                    Code = "Art_ManuBill_PDSDD";
                }
                else if (BillType == "InvoiceBill")  //开票
                {
                    Code = "Art_ManuBill_KP";
                }
                else if (BillType == "RetailSummary")  //零售小票
                {
                    Code = "Art_ManuBill_LSXP";
                }
                else if (BillType == "RetailBill")  //零售发货单
                {
                    Code = "Art_ManuBill_LSFH";
                }
                else if (BillType == "RetailBackBill")  //零售退货单
                {
                    Code = "Art_ManuBill_LSTH";
                }
                else if (BillType == "SaleOutBill")  //批发销售单
                {
                    Code = "Art_ManuBill_PFXSD";
                }
                else if (BillType == "OutBill")  //批发销售出库
                {
                    Code = "Art_ManuBill_PFXSCK";
                }
                else if (BillType == "SaleBackBill")  //批发退货
                {
                    Code = "Art_ManuBill_PFTH";
                }
                else if (BillType == "SaleInBill")  //批发退货入库
                {
                    Code = "Art_ManuBill_PFTHRK";
                }
                else if (BillType == "AssemblyBill")  //组装单
                {
                    Code = "Art_ManuBill_ZZD";
                }
                else if (BillType == "SplitBill")  //拆零单
                {
                    Code = "Art_ManuBill_CLD";
                }
                else if (BillType == "PriceJustify")  //价格调整单
                {
                    Code = "Art_ManuBill_JGTZDJ";
                }
                else if (BillType == "DisSalesOn")  //批发订货会开单
                {
                    // The three DisSales keys each get a distinct code: On, Back and In.
                    Code = "Art_ManuBill_PFDHHKD";
                }
                else if (BillType == "DisSalesBack")  // 批发订货会退货
                {
                    Code = "Art_ManuBill_PFDHHTH";
                }
                else if (BillType == "DisSalesIn")  //批发订货会发货
                {
                    Code = "Art_ManuBill_PFDHHFH";
                }
                else if (BillType == "FetchProductNote")  //采购订货
                {
                    // FetchProductNote is the WLT key whose inline comment names it as 采购订货.
                    Code = "Art_ManuBill_CGDH";
                }
                else if (BillType == "RetailQuotation")  //零售报价单
                {
                    // Each of the three quotation keys (retail, wholesale and purchase) gets its
                    // own code.
                    Code = "Art_ManuBill_LSBJD";
                }
                else if (BillType == "SaleQuotation")  //批发报价单
                {
                    Code = "Art_ManuBill_PFBJD";
                }
                else if (BillType == "PurchaseQuotation")  //采购报价单
                {
                    Code = "Art_ManuBill_CJGBJD";
                }
                else if (BillType == "RequestJustify" || BillType == "QuotePriceChange")  //价格调整单
                {
                    Code = "Art_ManuBill_JGTZDJ";
                }
                else if (BillType == "MergePackage")  //合包
                {
                    // MergePackage is handled only under WLT.
                    Code = "Art_ManuBill_HBD";
                }
                else if (BillType == "DealJustify")  //价格调整处理单
                {
                    // DealJustify is the last WLT key; any other WLT value leaves Code empty.
                    Code = "Art_ManuBill_JGTZCLD";
                }
            }
            // A single exit returns either the matched code or the initial empty string. The
            // method never throws, including when either argument is null, because == on strings
            // handles null.
            return Code;
        }
    }
}

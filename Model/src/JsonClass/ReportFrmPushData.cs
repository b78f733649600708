/*
 * Carries a flat set of report totals and counters as string properties, with no logic or
 * validation. Every figure is a string, including quantities and amounts, so a reader must parse
 * each one and handle null or non-numeric text itself. The numbered groups (NewValue1–5,
 * ReducedValue1–3, DayData1–5, DayDetail1–3, StockTotal1–2, ExtraData1–2, ReservedData1–2) are
 * independent slots, and nothing here ties one slot to another.
 */
namespace Model.JsonClass
{
    public class ReportFrmPushData
    {
        public string NewValue1 { get; set; }
        public string NewValue2 { get; set; }
        public string NewValue3 { get; set; }
        public string NewValue4 { get; set; }
        public string NewValue5 { get; set; }
        public string ReducedValue1 { get; set; }
        public string ReducedValue2 { get; set; }
        public string ReducedValue3 { get; set; }
        /// <summary>
        /// StockQty and StockTotal are separate from StockTotal1 and StockTotal2 further down, and
        /// none of them is derived from another.
        /// </summary>
        public string StockQty { get; set; }
        public string StockTotal { get; set; }
        public string OrderQty { get; set; }
        public string SumTurnoverAmt { get; set; }
        public string SumSaleTurnoverPerm { get; set; }
        public string SumPurchaseInvPerm { get; set; }
        public string SumPurchaseTurnoverPerm { get; set; }
        public string SumSalePerm { get; set; }
        public string BeginOweAmt { get; set; }
        public string BeginPreAmt { get; set; }
        public string CurMonthSaleTotal { get; set; }
        public string EndOweAmt { get; set; }
        public string EndPreAmt { get; set; }
        public string PosPreBalance { get; set; }
        public string PosPayInAmt { get; set; }
        public string UnirreDocAuditAmt { get; set; }
        public string QtyWarningProdNum { get; set; }
        /// <summary>
        /// ReportCount and the four Report*Total properties are independent strings; no count is
        /// checked against the totals.
        /// </summary>
        public string ReportCount { get; set; }
        public string ReportNewTotal { get; set; }
        public string ReportModifyTotal { get; set; }
        public string ReportAuditTotal { get; set; }
        public string ReportDeleteTotal { get; set; }
        /// <summary>
        /// BuyBillCount, BuyBillTotal and BuyBillQty are unrelated at this level, and the class
        /// keeps no rule such as a total matching a count.
        /// </summary>
        public string BuyBillCount { get; set; }
        public string BuyBillTotal { get; set; }
        public string BuyBillQty { get; set; }
        public string LingliaoCount { get; set; }
        public string LingliaoNewTotal { get; set; }
        public string ReportPd { get; set; }
        public string RPDDPACount { get; set; }
        public string DayData1 { get; set; }
        public string DayData2 { get; set; }
        public string DayData3 { get; set; }
        public string DayData4 { get; set; }
        public string DayData5 { get; set; }
        public string DayDetail1 { get; set; }
        public string DayDetail2 { get; set; }
        public string DayDetail3 { get; set; }
        public string StockTotal1 { get; set; }
        public string StockTotal2 { get; set; }
        public string ExtraData1 { get; set; }
        public string ExtraData2 { get; set; }
        public string ReservedData1 { get; set; }
        public string ReservedData2 { get; set; }
    }
}

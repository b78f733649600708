/*
 * Holds the storage-location product report filters as strings, except IsReportProductType, which
 * is an int that cannot be null and starts at 0.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetCargoPTypeReport (获取货位商品报表接口（7.3+）).
    /// </summary>
    public class GetCargoPTypeReportObject
    {
        public string WType { get; set; }
        public string ShowType { get; set; }
        public string Filter { get; set; }
        public string DateType { get; set; }
        public string ReportType { get; set; }
        public string BDate { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// StockQty and StockBalance each pair with a *Type companion (StockQtyType,
        /// StockBalanceType), while HaveStock is a separate text flag.
        /// </summary>
        public string StockQty { get; set; }
        public string StockBalance { get; set; }
        public string HaveStock { get; set; }
        public string StockQtyType { get; set; }
        public string StockBalanceType { get; set; }
        public int IsReportProductType { get; set; }
    }
}

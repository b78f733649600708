/*
 * Holds the request's filters as settable properties with no behaviour; strings default to null
 * and ReportType to 0.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetInventoryWarnReport (获取库存预警报表接口（7.3+）).
    /// </summary>
    public class GetInventoryWarnReportObject
    {
        public string STypeID { get; set; }
        public string PType { get; set; }
        public string ATypeID { get; set; }
        public string BillType { get; set; }
        public string IsBeginMonth { get; set; }
        public string ExpireQty { get; set; }
        public string RightShopID { get; set; }
        public string Typeid { get; set; }
        public string DBName { get; set; }
        public string Type { get; set; }
        public string ShopId { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// An int, unlike its neighbours, so a missing value cannot be told apart from an explicit
        /// 0.
        /// </summary>
        public int ReportType { get; set; }
        public string AreaId { get; set; }
        public string Time { get; set; }
        public string StaffID { get; set; }
        public string WarnType { get; set; }
        /// <summary>
        /// WarnMin and WarnMax are strings, so this type enforces neither their order nor that they
        /// are numbers.
        /// </summary>
        public string WarnMin { get; set; }
        public string WarnMax { get; set; }
        public string StockDate { get; set; }
    }
}

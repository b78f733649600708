/*
 * Holds eight string query values, among them Filter, Unit and BarCode. All start null, and none
 * is checked or converted here.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetStockCargoAreaReport (获取商品库存货位分布接口（7.3+）).
    /// </summary>
    public class GetStockCargoAreaReportObject
    {
        public string WType { get; set; }
        public string ShowType { get; set; }
        public string Filter { get; set; }
        public string StockCargoAreaSerNo { get; set; }
        /// <summary>
        /// Kept as text even when it holds a number, so parsing it and handling an empty value fall
        /// to the reader.
        /// </summary>
        public string BeginValue { get; set; }
        public string ProductSerNo { get; set; }
        public string Unit { get; set; }
        public string BarCode { get; set; }
    }
}

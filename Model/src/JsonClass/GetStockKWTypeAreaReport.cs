namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetStockKWTypeAreaReport (获取商品即时库存口味分布接口（7.3+）).
    /// </summary>
    public class GetStockKWTypeAreaReport
    {
        public string SearchState { get; set; }
        public string OrderFildType { get; set; }
        public string ReportType { get; set; }
        public string CodeID { get; set; }
        public string SearchDate { get; set; }
        public string SearchDate2 { get; set; }
        public string BTypeList { get; set; }
    }
}

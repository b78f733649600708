namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPTypeStockCargoQty (开单：商品，多货位即时库存数量获取接口 7.5+).
    /// </summary>
    public class GetPTypeStockCargoQtyObject
    {
        public string DbName { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string CustomerID { get; set; }
        public string TPTypeCode { get; set; }
        public string ServerIP { get; set; }
    }
}

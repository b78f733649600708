namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetProcurementSupplierStat (加入采购类报表，供应商采购统计).
    /// </summary>
    public class GetProcurementSupplierStatObject
    {
        public string PUT { get; set; }
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string gysqc { get; set; }
        public string begindate { get; set; }
        public string useID { get; set; }
        public string goodsFullName { get; set; }
        public string goodsID { get; set; }
        public string goodsid { get { return goodsID; } set { goodsID = value; } } // same value as goodsID: JSON names match case-insensitively
        public int yuecaigou { get; set; }
        public string enddate { get; set; }
    }
}

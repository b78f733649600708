namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetProcurementGoodsStat (加入采购类报表，商品采购统计).
    /// </summary>
    public class GetProcurementGoodsStatObject
    {
        public string useID { get; set; }
        public string Where { get; set; }
        public string goodsid { get; set; }
        public string RowID { get; set; }
        public string goodsID { get { return goodsid; } set { goodsid = value; } } // same value as goodsid: JSON names match case-insensitively
        public string goodsFullName { get; set; }
        public string gysqc { get; set; }
        public int yuecaigou { get; set; }
        public string MonthDate { get; set; }
        public string YearTaDate { get; set; }
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string PUT { get; set; }
    }
}

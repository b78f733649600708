namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeAPARTotal (开单：获取往来单位的应收应付余额 7.5+).
    /// </summary>
    public class GetBTypeAPARTotalObject
    {
        public string DbName { get; set; }
        public string beginDate { get; set; }
        public string BillType { get; set; }
        public string StationValue { get; set; }
        public string sidsid { get; set; }
        public string StationSelect { get; set; }
        public string DsType { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string LocalWareList { get; set; }
        public string LoginID { get; set; }
        public string sid { get; set; }
    }
}

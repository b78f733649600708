namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBillTypeList (获取单据类型信息).
    /// </summary>
    public class GetBillTypeObject
    {
        public string WebID { get; set; }
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string language { get; set; }
        public string IsMarketExt { get; set; }
    }
}

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetWorkBenchBTypeColligateData (7.5 平台：工作台获取客户综合数据接口（门头，应收应付，最近开单，最近拜访）).
    /// </summary>
    public class GetWorkBenchBTypeColligateDataObject
    {
        public string DbName { get; set; }
        public string userId { get; set; }
        public string queryDate { get; set; }
        public string BTypeName { get; set; }
    }
}

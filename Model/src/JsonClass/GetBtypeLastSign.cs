namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeLastBaiduSign (查询某个客户的最近一次签到数据记录).
    /// </summary>
    public class GetBtypeLastSign
    {
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string STime { get; set; }
        public string ETime { get; set; }
        public string BTypeId { get; set; }
        public string SignType { get; set; }
    }
}

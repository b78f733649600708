namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBaiduSign (获取百度地图签到).
    /// </summary>
    public class GetBaiduSignRootObject
    {
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string longitude { get; set; }
        public string latitude { get; set; }
        public string SignTime { get; set; }
        public string btype { get; set; }
    }
}

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method TodayDataa (今日在线报表--经营报表).
    /// </summary>
    public class TodayDataaRootObject
    {
        public string DbName { get; set; }
        public string LoginId { get; set; }
        public string UserID { get; set; }
        public string Startdatetime { get; set; }
        public string Enddatetime { get; set; }
        public string UserCode { get; set; }
    }
}

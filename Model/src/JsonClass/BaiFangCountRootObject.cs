namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method BaiFangCount (统计拜访数).
    /// </summary>
    public class BaiFangCountRootObject
    {
        public HeaderData Header { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string DepartMentIDList { get; set; }
        public string El_UserIDList { get; set; }
    }
}

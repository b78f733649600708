namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetReportDaySumMary (今日抄单汇总数据).
    /// </summary>
    public class ReportDaySumObject
    {
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string language { get; set; }
        public string iOrderBy { get; set; }
    }
}

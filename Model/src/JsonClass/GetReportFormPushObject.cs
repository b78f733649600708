namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetReportFormPush (微信推送报表).
    /// </summary>
    public class GetReportFormPushObject
    {
        public string version { get; set; }
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string ReportType { get; set; }
    }
}

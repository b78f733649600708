/*
 * Twelve string fields: ImageData beside its FileName, plus Latitude, Dates and Time as unparsed
 * text and a Status value; unset fields stay null.
 */
namespace Model.NewModel
{
    /// <summary>
    /// Request of the phone web method SubmitKaoQinSay (提交考勤说明接口).
    /// </summary>
    public class SubmitKaoQinSay
    {
        public string KaoQinId { get; set; }
        public string AuditId { get; set; }
        public string AuditImage { get; set; }
        public string Dates { get; set; }
        public string Time { get; set; }
        public string Latitude { get; set; }
        public string AuditAddress { get; set; }
        public string AuditSite { get; set; }
        public string AuditRemark { get; set; }
        public string ImageData { get; set; }
        public string FileName { get; set; }
        public string Status { get; set; }
    }
}

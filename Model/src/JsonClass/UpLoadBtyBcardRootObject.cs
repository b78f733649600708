namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method UpLoadBtyBcard (下载客户单).
    /// </summary>
    public class UpLoadBtyBcardRootObject
    {
        public HeaderData Header { get; set; }
        public ReportBodyData Body { get; set; }
    }
}

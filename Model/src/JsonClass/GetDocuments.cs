namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDocuments (获取文档列表的接口).
    /// </summary>
    public class GetDocuments
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string Search { get; set; }
        public string UserID { get; set; }
        public string SubUnitID { get; set; }
    }
}

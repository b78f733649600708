namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDocumentClass (获取文档分类接口).
    /// </summary>
    public class GetDocumentClass
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string SubUnitID { get; set; }
        public string UserID { get; set; }
    }
}

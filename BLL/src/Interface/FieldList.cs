namespace BLL.Interface
{
    /// <summary>One field of a platform report (GetUserPlatformReportFieldDataBLL's reply).</summary>
    public class FieldList
    {
        public string FieldCode { get; set; }

        public string FieldName { get; set; }

        public string FieldType { get; set; }

        public string FieldRemark { get; set; }
    }
}

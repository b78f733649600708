namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserKaoQinAuditBillList (获取考勤审批单列表接口).
    /// </summary>
    public class GetUserKaoQinAuditBillListObject
    {
        public string PageIndex { get; set; }
    }
}

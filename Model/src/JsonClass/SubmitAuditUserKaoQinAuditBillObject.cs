namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitAuditUserKaoQinAuditBill (提交审核考勤审批单).
    /// </summary>
    public class SubmitAuditUserKaoQinAuditBillObject
    {
    }
}

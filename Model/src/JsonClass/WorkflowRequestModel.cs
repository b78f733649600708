namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetMySubmitWorkflowBillList (流程审批：获取我发起的流程审批单据列表 7.8+ By:ABC), GetMyApprovalWorkflowBillList (流程审批：获取我审批的流程审批单据列表 7.8+ By:ABC).
    /// </summary>
    public class WorkflowRequestModel
    {
        public string AuditTypeEnum { get; set; }
    }
}

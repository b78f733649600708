namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetMoneyBillStatus (费用审批：获取费用审批单据状态 定制+、7.8+ By:ABC), GetWorkflowBillStatus (流程审批：获取流程审批单据状态 7.8+ By:ABC).
    /// </summary>
    public class BillStatusRequestModel
    {
        public string ding { get; set; }
        public string UserCode { get; set; }
    }
}

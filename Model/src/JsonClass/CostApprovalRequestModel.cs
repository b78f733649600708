/*
 * Query filter that mixes string filters with integer paging; every string starts null and both
 * integers start at zero.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetMySubmitMoneyBillList (费用审批：获取我发起的费用审批单据列表 定制+、7.8+ By:ABC), GetMyApprovalMoneyBillList (费用审批：获取我审批的费用审批单据列表 定制+、7.8+ By:ABC).
    /// </summary>
    public class CostApprovalRequestModel
    {
        public string IsApprovalStatus { get; set; }
        public string CostCode { get; set; }
        public string ApplyStaff { get; set; }
        public string ApplyPost { get; set; }
        /// <summary>
        /// The apply window's start and end are free text, so the range is not checked for order.
        /// </summary>
        public string StartTimeApply { get; set; }
        public string EndTimeApply { get; set; }
        public string ApprovalType { get; set; }
        public string CustomerName { get; set; }
        public string CostType { get; set; }
        public string CompanyCode { get; set; }
        public string DbName { get; set; }
        public string UserId { get; set; }
        public string PostId { get; set; }
        public string StaffId { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// PageIndex and PageSize are int, unlike the other fields; both read 0 when never set, and
        /// nothing here enforces a minimum.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string AuditTypeEnum { get; set; }
        public string UserCode { get; set; }
    }
}

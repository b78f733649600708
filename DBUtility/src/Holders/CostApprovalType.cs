namespace Holders
{
    /// <summary>Approval types of the cost-approval query (CostApprovalRequestModel.ApprovalType).</summary>
    public static class CostApprovalType
    {
        public const string Visit = "Visit";
    }
}

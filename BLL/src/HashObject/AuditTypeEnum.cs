namespace RALMEVEL.HashObject
{
    /// <summary>Which list of bills a workflow or expense query returns (the request's AuditTypeEnum).</summary>
    public static class AuditTypeEnum
    {
        public const string MySubmit = "1";
        public const string MyApproval = "2";
        public const string 审批发起 = MySubmit;
        public const string 审批单据 = MyApproval;
    }
}

namespace RALMEVEL.HashObject
{
    /// <summary>Key of the expense-bill audit-detail reply.</summary>
    public static class GetMbAuditDetailReturnName
    {
        public const string ReturnObject = "ReturnObject";
    }
}

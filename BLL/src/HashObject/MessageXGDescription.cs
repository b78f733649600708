namespace RALMEVEL.HashObject
{
    /// <summary>Titles of the push messages.</summary>
    public static class MessageXGDescription
    {
        public const string CostAuditTitile = "Expense approval";
    }
}

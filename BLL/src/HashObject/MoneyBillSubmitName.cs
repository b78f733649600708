namespace RALMEVEL.HashObject
{
    /// <summary>Key of the expense-bill list reply.</summary>
    public static class MoneyBillSubmitName
    {
        public const string ReturnObject = "ReturnObject";
    }
}

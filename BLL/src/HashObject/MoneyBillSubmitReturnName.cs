namespace RALMEVEL.HashObject
{
    /// <summary>Keys of the expense-bill submit replies.</summary>
    public static class MoneyBillSubmitReturnName
    {
        public const string Code = "Code";
        public const string Message = "Message";
        public const string Return_ID = "Return_ID";
    }
}

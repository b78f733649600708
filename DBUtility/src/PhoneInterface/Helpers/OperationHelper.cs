namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the 12.0 edition's order-production jobs.</summary>
    internal static class OperationHelper
    {
        /// <summary>A context on the account's database <paramref name="accountId"/>.</summary>
        public static DbContext getDalratiaDbContext(string accountId)
        {
            return DbContext.Create(accountId);
        }
    }
}

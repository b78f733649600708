namespace DBUtility.PhoneInterface
{
    /// <summary>Makes request values safe to put between quotes in SQL.</summary>
    internal static class TransactSQLInjection
    {
        /// <summary>The value with its single quotes doubled (null gives "").</summary>
        public static string SafeTransactSQlString(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}

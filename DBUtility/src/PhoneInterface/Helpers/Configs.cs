namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the sign-in and image tables (as Util.Configs).</summary>
    internal static class Configs
    {
        /// <summary>The connection string of the account set.</summary>
        public static string GetConnectionString(string dbName)
        {
            return Util.Configs.GetConnectionString(dbName);
        }
    }
}

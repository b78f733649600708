namespace DBUtility.PhoneInterface
{
    /// <summary>Where the numbering and rights queries get their account set's connection.</summary>
    internal static class ConfigManager
    {
        private static readonly DbOpener opener = new DbOpener();

        /// <summary>The opener of account-set contexts.</summary>
        public static DbOpener ConnetionDB
        {
            get { return opener; }
        }

        internal sealed class DbOpener
        {
            /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
            public DbContext OpenDb(string dbName)
            {
                return DbContext.Create(dbName);
            }
        }
    }
}

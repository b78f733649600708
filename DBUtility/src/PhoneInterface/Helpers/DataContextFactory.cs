namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts by login session (the production bills). Which database a session uses is not in this repository: it fails, naming itself.</summary>
    internal class DataContextFactory
    {
        public static readonly DataContextFactory Instance = new DataContextFactory();

        public DbContext GetDataContext(string sessionId)
        {
            throw NotInRepository.Rule("DataContextFactory.GetDataContext");
        }

        /// <summary>Closes and releases a context.</summary>
        public static void CloseContext(DbContext context)
        {
            DbContext.Destroy(context);
        }
    }
}

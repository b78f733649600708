namespace DBUtility.PhoneInterface
{
    /// <summary>The context of the car-list paging procedure.</summary>
    internal static class SqlContextFactory
    {
        /// <summary>A context on the database <paramref name="dbName"/>.</summary>
        public static DbContext Create(object dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}

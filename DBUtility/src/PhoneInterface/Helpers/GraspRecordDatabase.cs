namespace DBUtility.PhoneInterface
{
    /// <summary>The account set the bill-record queries run on.</summary>
    internal class GraspRecordDatabase
    {
        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public DbContext Connect(string dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}

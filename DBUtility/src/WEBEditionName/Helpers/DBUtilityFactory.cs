namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of BaseWEBEditionName's tag jobs (DBUtilityFactory.DBHelperMHR.GetLocalhost(db)).</summary>
    internal static class DBUtilityFactory
    {
        public static class DBHelperMHR
        {
            /// <summary>A context on the account set of the local server.</summary>
            public static DbContext GetLocalhost(string DBName) { return DbContext.Create(DBName); }
        }
    }
}

namespace DBUtility
{
    public class SqlHelperAccess
    {
        public static string GetDbConnStr(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string BaseConnectionStrings(object dbName) { return DbConnectionProvider.Resolve(dbName == null ? null : dbName.ToString()); }
    }
}

using DBUtility;

namespace Holders
{
    public static class BaseDBConnection
    {
        public static string Conn => PubConstant.ConnectionString;

        public static DbHelperSQL GetSQLHelper(string connectionString, string dbName) => new DbHelperSQL(connectionString, dbName);
    }
}

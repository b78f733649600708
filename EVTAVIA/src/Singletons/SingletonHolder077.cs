using DBUtility;

namespace Singletons
{
    public static class SingletonHolder077
    {
        public static DbHelperSQL Invoke(string connectionString, string dbName) => new DbHelperSQL(connectionString, dbName);
        public static DbHelperSQL GetType(string connectionString, string dbName) => new DbHelperSQL(connectionString, dbName);
    }
}

using DBUtility;

namespace Singletons
{
    public static class SingletonHolder0689
    {
        public static DbContext Invoke(object connection, string dbName) => new DbContext(connection, dbName);
    }
}

using DBUtility;

namespace Holders
{
    public static class ConnectUtil
    {
        public static string ConnectionString(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

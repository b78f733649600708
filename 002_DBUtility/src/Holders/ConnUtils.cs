using DBUtility;

namespace Holders
{
    public static class ConnUtils
    {
        public static string GetKCConn(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

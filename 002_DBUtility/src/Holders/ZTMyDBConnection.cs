using DBUtility;

namespace Holders
{
    public static class ZTMyDBConnection
    {
        public static string ConnStr(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

using DBUtility;

namespace Holders
{
    public static class DBHelperPlus
    {
        public static string GetConnectionString(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

using DBUtility;

namespace Holders
{
    public static class DBInitialization
    {
        public static string ICSqlConnCommString(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

using DBUtility;

namespace Holders
{
    public static class DBTool
    {
        public static string GetSession(string dbName) => PubConstant.GetConnectionString(dbName);
    }
}

using System.Web;
using DBUtility;

namespace Holders
{
    /// <summary>The connection string of an account set's SQLite database (folder from the "SQLiteUrl" cache entry, as PunchListQuery.47.cs reads it).</summary>
    public static class SqlManageHelper
    {
        public static string GetCon(string dbName) => DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), dbName);
    }
}

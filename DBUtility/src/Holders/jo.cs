using System.Data.SqlClient;
using DBUtility;

namespace Holders
{
    public static class jo
    {
        public static string GlobalConnString(string dbName) => PubConstant.GetConnectionString(dbName);

        public static SqlParameter chk(string name, object value) => new SqlParameter(name, value);
    }
}

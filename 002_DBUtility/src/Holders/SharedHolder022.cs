using System.Data;
using DBUtility;

namespace Holders
{
    public static class SharedHolder022
    {
        public static DataTable ExecuteTable(DbHelperSQL db, string sql) => db.Query(sql).Tables[0];
        public static DataTable Query(DbHelperSQL db, string sql) => db.Query(sql).Tables[0];
    }
}

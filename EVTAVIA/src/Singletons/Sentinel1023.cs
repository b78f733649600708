using System.Data;
using DBUtility;

namespace Singletons
{
    public static class Sentinel1023
    {
        public static DataTable Invoke(DbContext db, string sql, object param, object transaction, int? timeout, CommandType commandType) => db.ExecuteDataTable(sql, param, transaction, timeout, commandType);
    }
}

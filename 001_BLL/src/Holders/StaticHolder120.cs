using System.Data;

namespace Holders
{
    public static class StaticHolder120
    {
        public static DataSet Query(string connStr, string sql) => DBUtility.DbHelperSQL.Query(connStr, sql);
    }
}

using DBUtility;

namespace Holders
{
    public static class Sentinel0982
    {
        public static bool Invoke(DbHelperSQL db, string sql) => DbHelperSQL.Exists(db.Connection, sql);
    }
}

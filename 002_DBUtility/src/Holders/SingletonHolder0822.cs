using DBUtility;

namespace Holders
{
    public static class SingletonHolder0822
    {
        public static bool Check(DbHelperSQL db, string sql) => DbHelperSQL.Exists(db.Connection, sql);
        public static bool Exists(DbHelperSQL db, string sql) => DbHelperSQL.Exists(db.Connection, sql);
    }
}

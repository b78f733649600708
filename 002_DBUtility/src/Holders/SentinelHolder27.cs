using DBUtility;

namespace Holders
{
    public static class SentinelHolder27
    {
        public static int Execute(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
        public static int Save(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
    }
}

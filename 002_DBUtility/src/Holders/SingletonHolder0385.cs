using DBUtility;

namespace Holders
{
    public static class SingletonHolder0385
    {
        public static int Execute(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
        public static int ExecuteSqlInsertImg(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
    }
}

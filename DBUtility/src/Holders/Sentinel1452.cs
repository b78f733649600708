using DBUtility;

namespace Holders
{
    public static class Sentinel1452
    {
        public static object Execute(DbHelperSQL db, string sql) => db.GetSingle(sql);
    }
}

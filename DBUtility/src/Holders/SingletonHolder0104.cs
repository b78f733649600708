using DBUtility;

namespace Holders
{
    /// <summary>First value of a query's result: <c>db.GetSingle(sql)</c>.</summary>
    public static class SingletonHolder0104
    {
        public static object Apply(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Count2(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Execute(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object ExecuteScalar(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object GetCount(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object GetScalar(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object GetSingle(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Invoke(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Query(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Scalar(DbHelperSQL db, string sql) => db.GetSingle(sql);
        public static object Select(DbHelperSQL db, string sql) => db.GetSingle(sql);
    }
}

using DBUtility;

namespace Holders
{
    /// <summary>Text of a query's first value: <c>db.GetSingleString(sql, index)</c>.</summary>
    public static class Sentinel0603
    {
        public static string Fetch(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetScalar(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetScalarString(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetScalarText(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetSingle(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetSingleText(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string GetValue(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string Invoke(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string Lookup(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string Query(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string QueryScalar(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string QueryString(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string QueryValue(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
        public static string Read(DbHelperSQL db, string sql, int index) => db.GetSingleString(sql, index);
    }
}

using DBUtility;

namespace Holders
{
    /// <summary>Runs a statement on the helper's database: <c>db.ExecuteSql(sql)</c>, rows affected.</summary>
    public static class SingletonHolder1033
    {
        public static int Count(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int Execute(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int ExecuteCount(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int ExecuteNonQuery(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int ExecuteSql(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int GetCount(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int Invoke(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int QueryInt(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int Run(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int Send(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
        public static int Update(DbHelperSQL db, string sql) => db.ExecuteSql(sql);
    }
}

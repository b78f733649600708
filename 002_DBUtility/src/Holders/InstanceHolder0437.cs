using DBUtility;

namespace Holders
{
    public static class InstanceHolder0437
    {
        public static int Execute(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);

        public static int ExecuteSql(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);

        public static int ExecuteNonQuery(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);

        public static int ExecuteScalar(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);

        public static int GetCount(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);

        public static int Invoke(DbHelperSQL helper, string sql) => helper.ExecuteSql(sql);
    }
}

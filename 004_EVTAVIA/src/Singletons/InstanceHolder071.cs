using DBUtility;

namespace Singletons
{
    public static class InstanceHolder071
    {
        public static int Execute(DbHelperSQL helper, string sql) => helper.ExecuteNonQuery(sql);
    }
}

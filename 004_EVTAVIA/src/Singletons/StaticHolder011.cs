using System;
using DBUtility;

namespace Singletons
{
    public static class StaticHolder011
    {
        public static int Execute(DbHelperSQL helper, string sql) => Convert.ToInt32(helper.ExecuteScalar(sql));
    }
}

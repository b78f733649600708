using System.Data;
using DBUtility;

namespace Singletons
{
    public static class SingletonHolder00518
    {
        public static DataTable Execute(DbHelperSQL helper, string sql) => helper.ExecuteDataSet(sql).Tables[0];
    }
}

using DBUtility;
using System.Data;

namespace Holders
{
    /// <summary>helper.Query(sql); the third argument (a command timeout) is not applied.</summary>
    public static class TimeoutIgnoringQuery
    {
        public static DataSet Query(DbHelperSQL helper, string sql, int timeout) => helper.Query(sql);
    }
}

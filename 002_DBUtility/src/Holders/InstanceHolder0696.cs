using System.Data;
using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0696
    {
        public static DataTable QueryTable(BaseWEBEditionName owner, string sql, string param, string dbName) => DBUtility.DbHelperSQL.GetDataTable(owner, sql, param, dbName);
    }
}

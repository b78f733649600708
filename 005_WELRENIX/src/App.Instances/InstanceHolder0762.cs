using System.Data;
using DBUtility;

namespace App.Instances
{
    /// <summary>Queries the account-set database (DbHelperSQL.connectionString).</summary>
    public static class InstanceHolder0762
    {
        public static DataSet Call(string sql) => DbHelperSQL.Query(sql);
    }
}

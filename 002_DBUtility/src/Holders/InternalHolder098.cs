using DBUtility.PhoneInterface;
using DBUtility;
using System.Data;

namespace Holders
{
    /// <summary>Runs the query on the account-set database and returns its first table.</summary>
    public static class InternalHolder098
    {
        public static DataTable Query(BasePhoneInterface self, string sql, string dbName) => DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), sql).Tables[0];
        public static DataTable Invoke(BasePhoneInterface self, string sql, string dbName) => DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), sql).Tables[0];
    }
}

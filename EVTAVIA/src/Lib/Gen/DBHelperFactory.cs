using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>DB helpers on an account set: new DBHelperFactory().Create(db), or DBHelperFactory.Create(connection, db).</summary>
    public class DBHelperFactory
    {
        public static string DefaultConnection
        {
            get { return PubConstant.ConnectionString; }
        }

        public AccountSetDbHelper Create(string dbName)
        {
            return new AccountSetDbHelper(PubConstant.GetConnectionString(dbName));
        }

        public static DbHelper Create(string connectionString, string dbName)
        {
            return DbHelper.GetInstance(connectionString, dbName);
        }
    }

    /// <summary>A DbHelper on one account set whose rows are read as helper.ExecuteTable(sql).</summary>
    public class AccountSetDbHelper : DbHelper
    {
        public AccountSetDbHelper(string connectionString) : base(connectionString)
        {
        }

        public DataTable ExecuteTable(string sql)
        {
            return this.Query(sql).Tables[0];
        }
    }
}

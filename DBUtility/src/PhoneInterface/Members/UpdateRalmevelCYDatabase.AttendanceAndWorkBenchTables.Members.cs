using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>The database access the data-package queries of UpdateRalmevelCYDatabase.AttendanceAndWorkBenchTables and .ModuleAndPrintStyleTables call.</summary>
    public partial class UpdateRalmevelCYDatabase
    {
        /// <summary>The account set <paramref name="dbName"/>'s database.</summary>
        private static AccountSetDatabase NewDataBase(string dbName)
        {
            return new AccountSetDatabase(PubConstant.GetConnectionString(dbName));
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        private static DbHelperSQL CreateDbHelperSQL(string dbName)
        {
            return new DbHelperSQL(DbHelperSQL.connectionString, dbName);
        }

        private static StringBuilder GetSQLStringBuilder()
        {
            return new StringBuilder();
        }

        /// <summary>The rows of <paramref name="sql"/> on the account set <paramref name="dbName"/>.</summary>
        private static DataTable CreateTableToDbName(string dbName, string sql, params SqlParameter[] parameters)
        {
            return NewDataBase(dbName).ExecuteDataTable(sql, parameters);
        }

        /// <summary>The order of a package table's rows (not in this repository).</summary>
        private static string GetOrderBySql(string table)
        {
            throw NotInRepository.Rule("UpdateRalmevelCYDatabase.GetOrderBySql");
        }

        /// <summary>The condition on the rows of a login's XW id for a module (how it is built is not in this repository).</summary>
        private static string GetCyAndXwIdSql(string module, string xw = null, string separator = null)
        {
            throw NotInRepository.Rule("UpdateRalmevelCYDatabase.GetCyAndXwIdSql");
        }

        /// <summary>Runs queries on one account set's database.</summary>
        private sealed class AccountSetDatabase
        {
            private readonly string connectionString;

            public AccountSetDatabase(string connectionString)
            {
                this.connectionString = connectionString;
            }

            public DataTable ExecuteDataTable(string sql, SqlParameter[] parameters)
            {
                return Ado.Set(connectionString, sql, parameters).Tables[0];
            }
        }
    }
}

using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers the order and stock queries of ElvaRex_3.OrderCallAndStockDetail.cs call.</summary>
    public partial class ElvaRex_3
    {
        /// <summary>A helper bound to the account set <paramref name="dbName"/> (the new ERP's pooled connection).</summary>
        private static DbHelperSQL DBHelperSQLNewERPFromPool(string dbName)
        {
            return new DbHelperSQL(DbHelperSQL.connectionString, dbName);
        }

        /// <summary>A parameter; the argument that starts with "@" is its name, the other its value.</summary>
        private static SqlParameter CreateParameter(string first, string second)
        {
            return first != null && first.StartsWith("@")
                ? new SqlParameter(first, (object)second ?? System.DBNull.Value)
                : new SqlParameter(second, (object)first ?? System.DBNull.Value);
        }

        /// <summary>A parameter whose value is the values joined with commas.</summary>
        private static SqlParameter CreateParameter(string[] values, string name)
        {
            return new SqlParameter(name, string.Join(",", values ?? new string[0]));
        }

        // The rights filters, the next supplier number and the date condition of these queries:
        // how they are built is not in this repository.
        private string FilterByDepartment(string dbName, string column, string a, string b, string condition) { throw NotInRepository.Rule("ElvaRex_3.FilterByDepartment"); }
        private string FilterByEmp(string loginId, string dbName) { throw NotInRepository.Rule("ElvaRex_3.FilterByEmp"); }
        private string NewSupplierNo(string dbName) { throw NotInRepository.Rule("ElvaRex_3.NewSupplierNo"); }
        private string GetDateWhere(string column, string date) { throw NotInRepository.Rule("ElvaRex_3.GetDateWhere"); }
        private string SetDataLimit(string dbName, string billTypes, params string[] more) { throw NotInRepository.Rule("ElvaRex_3.SetDataLimit"); }
    }
}

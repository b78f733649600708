using System.Data;

namespace DBUtility.PhoneInterface
{
    // Further members single queries of the editions call (their SQL or rules are not in this
    // repository: each fails, naming itself).

    partial class ERPA8Top_98_3
    {
        /// <summary>The material serial of a user's company (ERPA8Top_98_3's own GetData, which hides the base's unit-class query for this class).</summary>
        internal new string GetData(string dbName, string companyCode) { throw NotInRepository.Rule("ERPA8Top_98_3.GetData"); }
    }

    public partial class ElvaRex_3
    {
        private string GetUserName(string salesMan) { throw NotInRepository.Rule("ElvaRex_3.GetUserName"); }
    }

    public partial class IxreDex_12_0
    {
        private string GetOwnerCode(string unit) { throw NotInRepository.Rule("IxreDex_12_0.GetOwnerCode"); }
        private DataTable FilterDataTable(string queryType, string unit, string dataTable, params object[] more) { throw NotInRepository.Rule("IxreDex_12_0.FilterDataTable"); }
    }

    partial class ReportPhoneInterface
    {
        private string AccessCar(string dbName, string kind) { throw NotInRepository.Rule("ReportPhoneInterface.AccessCar"); }

        /// <summary>
        /// The helpers of the WeChat login query; declared here so that "DB" in this class means
        /// them (BaseCore's DB(...) opens a request's context).
        /// </summary>
        internal static class DB
        {
            /// <summary>The add-on's default connection.</summary>
            public static string DataBaseObject
            {
                get { return DbHelperSQL.connectionString; }
            }

            /// <summary>A helper bound to the user's account set.</summary>
            public static Helper Create(string connectionString, string dbName)
            {
                return new Helper(DbHelperSQL.Bind(connectionString, dbName));
            }

            internal sealed class Helper
            {
                private readonly string connection;

                public Helper(string connection)
                {
                    this.connection = connection;
                }

                /// <summary>The result sets of the stored procedure <paramref name="procName"/> with those parameters.</summary>
                public DataSet ExecuteDataSet(string procName, params System.Data.SqlClient.SqlParameter[] parameters)
                {
                    return Ado.Set(connection, procName, parameters, CommandType.StoredProcedure);
                }
            }
        }
    }
}

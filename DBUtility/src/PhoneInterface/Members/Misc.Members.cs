using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that single queries of the editions call. Where a member's SQL or rule is not in this
    // repository it fails, naming itself.

    partial class ERPA8Top_98_3
    {
        private object returnjsonbillprint(BasePhoneInterface owner, object billPrint) { throw NotInRepository.Rule("ERPA8Top_98_3.returnjsonbillprint"); }
        private DataTable GetCloudData(string cloudUser, string billId, string typeId, string fullName) { throw NotInRepository.Rule("ERPA8Top_98_3.GetCloudData"); }
        private string GetSessionType(string unitId) { throw NotInRepository.Rule("ERPA8Top_98_3.GetSessionType"); }
        private string GetDepartmentnoAndName(string unitId) { throw NotInRepository.Rule("ERPA8Top_98_3.GetDepartmentnoAndName"); }

        /// <summary>The rows of <paramref name="sql"/> on that connection.</summary>
        private static DataTable QueryWithMuilt(object connection, string sql, object parameters)
        {
            return Ado.Set(connection, sql, parameters as IEnumerable).Tables[0];
        }

        /// <summary>One page of the rows of <paramref name="sql"/> (the page options name the page and its size).</summary>
        private static DataTable GetPageByDataTable(object connection, string sql, object parameters, object pageParams)
        {
            return Ado.Page(QueryWithMuilt(connection, sql, parameters), pageParams as IDictionary<string, object>);
        }
    }

    public partial class ElvaRex_3
    {
        private bool ValidationColumn(string dbName) { throw NotInRepository.Rule("ElvaRex_3.ValidationColumn"); }
        private void UpdateDownBillMessageContent(object model, string userCode, string billCode) { throw NotInRepository.Rule("ElvaRex_3.UpdateDownBillMessageContent"); }

        /// <summary>The operator parameter's name of the audit procedure (not in this repository).</summary>
        private static string InAudOperatorID { get { return NotInRepository.Text("ElvaRex_3.InAudOperatorID"); } }

        /// <summary>The first value of <paramref name="sql"/> on that connection as text ("" for none).</summary>
        private static string GetSingle(string connectionString, string sql, int column)
        {
            object value = Ado.Value(connectionString, sql);
            return value == null || value == System.DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
        private static DataSet Query(string connectionString, string sql)
        {
            return Ado.Set(connectionString, sql);
        }
    }

    public partial class DraleRa0
    {
        private bool IsEmployeeQuery(string userId, string nameOrEmployeeId) { throw NotInRepository.Rule("DraleRa0.IsEmployeeQuery"); }
    }

    public partial class IxreDex_12_0
    {
        private string GetDepWhere(string column, string other) { throw NotInRepository.Rule("IxreDex_12_0.GetDepWhere"); }
    }

    partial class ReportPhoneInterface
    {
        private string GetCompanyID(string dbName, string sTypeId) { throw NotInRepository.Rule("ReportPhoneInterface.GetCompanyID"); }
    }
}

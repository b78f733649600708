using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Customer names of ERPA8Top_98_3's visits; their source is not in this repository.</summary>
    internal static class CustomersVisit
    {
        public static string GetCustomerName(string address, string name, string kind) { return NotInRepository.Text("CustomersVisit.GetCustomerName"); }
    }
}

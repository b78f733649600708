using System.Data;
using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        /// <summary>The URL of the current web request ("" outside a request).</summary>
        private static string url
        {
            get { return HttpContext.Current == null ? "" : HttpContext.Current.Request.Url.ToString(); }
        }

        /// <summary>The computer edition's basic-data queries.</summary>
        private static readonly BasicDataQueries SQLGetData_17 = new BasicDataQueries();

        internal sealed class BasicDataQueries
        {
            /// <summary>The pay types of the new table heads (their SQL is not in this repository).</summary>
            public DataTable GetToTableHeName_New_Xi_PayType(BasePhoneInterface owner, string dbName, string order)
            {
                throw NotInRepository.Rule("ReportPhoneInterface.SQLGetData_17.GetToTableHeName_New_Xi_PayType");
            }
        }
    }
}

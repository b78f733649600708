using System;
using System.Data;

namespace BLL
{
    /// <summary>Store sign-ins of the sign-in map page.</summary>
    public class fnlefficacy_StoreSignInBLL
    {
        /// <summary>The sign-ins of one employee at one customer on one day: no edition class holds this query.</summary>
        public static DataTable fnlefficacy_StoreSignInListSignMap(string companyId, string employeeId, string btypeId, string time, string userEmployeeId)
        {
            throw new NotSupportedException("fnlefficacy_StoreSignInBLL.fnlefficacy_StoreSignInListSignMap: no edition class holds the sign-in map query");
        }
    }
}

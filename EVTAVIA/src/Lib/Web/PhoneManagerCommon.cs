using System;
using System.Data;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class PhoneManagerCommon
    {
        /// <summary>The bill message sent to the phones: the query that builds it is not in this repository.</summary>
        public static DataTable getBillInfo(Controller controller, object bill)
        {
            throw new NotSupportedException("PhoneManagerCommon.getBillInfo: the bill-message query is not in this repository");
        }
    }
}

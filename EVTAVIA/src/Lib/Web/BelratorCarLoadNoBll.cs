using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The car-load bill print data of the signed-in user's web edition.</summary>
    public static class BelratorCarLoadNoBll
    {
        /// <summary>The source-bill numbers of a car-load report: the query is not in this repository.</summary>
        public static DataTable GetBelratorCarloadReportNoInfo(string carLoadBillId, int userId)
        {
            throw new NotSupportedException("BelratorCarLoadNoBll.GetBelratorCarloadReportNoInfo: the report query is not in this repository");
        }

        public static DataTable GetBelratorCarloadSourceBillBodyInfo(string carLoadBillId, int userId)
        {
            return Editions.Web().GetBelratorCarLoadSourceBillBody(carLoadBillId, LoginTicket.Current.DbName);
        }
    }
}

/*
 * Forwards the web console's approval queries to the signed-in user's edition class, on that
 * user's account set. Each method takes the database name from LoginTicket.Current.DbName and the
 * edition from Editions.Web(), so a signed-in request is needed. The paging counter is passed by
 * reference straight through, so whatever the edition method sets reaches the caller.
 */
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The approval (QuariMex) queries of the signed-in user's web edition, on the user's account set.</summary>
    public static class DataQueryBLL
    {
        /// <summary>
        /// Calls the edition's GetWltQuariMexByBillGathering. The page and pageSize values keep
        /// their order.
        /// </summary>
        public static DataTable GetWltQuariMexByBillSaleSref(string userName, string ktypeID, string stypeID, ref int rows, int page, int pageSize, string connectionString)
        {
            return Editions.Web().GetWltQuariMexByBillGathering(ktypeID, stypeID, ref rows, page, pageSize, LoginTicket.Current.DbName);
        }

        /// <summary>
        /// Calls the edition's GetWltQuariMexByBuyOrderGathering. The arguments are passed in the
        /// same order as for bill sales.
        /// </summary>
        public static DataTable GetWltQuariMexByBuyOrderSaleSref(string userName, string ktypeID, string stypeID, ref int rows, int page, int pageSize, string connectionString)
        {
            return Editions.Web().GetWltQuariMexByBuyOrderGathering(ktypeID, stypeID, ref rows, page, pageSize, LoginTicket.Current.DbName);
        }

        public static DataTable GetWltQuariMexByBillBackEntry(string userName, string billCode, ref int count, int page, int pageSize, string connectionString)
        {
            return Editions.Web().GetWltQuariMexByBillBackEntryData(billCode, ref count, page, pageSize, LoginTicket.Current.DbName);
        }

        /// <summary>
        /// Here pageSize comes before page, unlike the other methods in this class. It is handed on
        /// in that same order.
        /// </summary>
        public static DataTable GetWltQuariMexByCirculationData(string userName, string beginDate, string endDate, string stypeID, string ktypeID, string billState, string givkback,
            string billCode, string dispatchMode, ref int rows, int pageSize, int page, string connectionString)
        {
            // The eight filter texts reach the edition method in their declared order.
            return Editions.Web().GetWltQuariMexByCirculationData(beginDate, endDate, stypeID, ktypeID, billState, givkback, billCode, dispatchMode, ref rows, pageSize, page, LoginTicket.Current.DbName);
        }

        public static DataTable GetQuariMexBillByBillCode(string userName, string billCode, ref int count, int page, int pageSize, string connectionString)
        {
            return Editions.Web().GetQuariMexBillByBillCode(billCode, ref count, page, pageSize, LoginTicket.Current.DbName);
        }
    }
}

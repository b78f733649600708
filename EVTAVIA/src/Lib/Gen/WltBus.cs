/*
 * Customer and plan lookups for a dealer, plus assigning customers to an employee. Only the static
 * SetCustomerEmployee does work. It passes the employee id and customer ids to the request's web
 * edition, together with the signed-in user's account set, and returns the edition's integer
 * result. The four instance queries throw the exception Lacking.Of gives.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public class WltBus
    {
        /// <summary>Assigns the customers (quoted ids, comma separated) to the employee, in the user's account set (edition class of the request).</summary>
        public static int SetCustomerEmployee(string userID, string employeeId, string customerids, string dealerID)
        {
            return Editions.Web().SetCustomerEmployee(employeeId, customerids, LoginTicket.Current.DbName);
        }

        public DataTable GetCustomerInfo(string v, string dealerID)
        {
            throw Lacking.Of("WltBus.GetCustomerInfo");
        }

        public DataTable GetLastThreeTimes(string dealerID, object value, string v)
        {
            throw Lacking.Of("WltBus.GetLastThreeTimes");
        }

        public DataTable GetCusPlanList(string dealerID, int pagesize, string v, int page)
        {
            throw Lacking.Of("WltBus.GetCusPlanList");
        }

        public int GetCusPlanCount(string dealerID, string v)
        {
            throw Lacking.Of("WltBus.GetCusPlanCount");
        }
    }
}

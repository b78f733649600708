/*
 * Customer tables, either all customers or those for a user id and value; both methods throw the
 * exception Lacking.Of gives.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class WLTManage_A
    {
        public static DataTable GetCustomer()
        {
            throw Lacking.Of("WLTManage_A.GetCustomer");
        }

        public static DataTable GetCustomer_ywy(string userId, object value)
        {
            throw Lacking.Of("WLTManage_A.GetCustomer_ywy");
        }
    }
}

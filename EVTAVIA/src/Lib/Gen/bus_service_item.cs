/*
 * Service-item table and list lookups from two long ids; both throw the exception Lacking.Of
 * gives.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class bus_service_item
    {
        public static DataTable GetTableInfo(long v1, long v2)
        {
            throw Lacking.Of("bus_service_item.GetTableInfo");
        }

        public static object GetList(long v1, long v2)
        {
            throw Lacking.Of("bus_service_item.GetList");
        }
    }
}

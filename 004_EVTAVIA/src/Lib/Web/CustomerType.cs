using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class CustomerType
    {
        /// <summary>The ordering units of a distributor: the query is not in this repository.</summary>
        public static DataTable GetOrderingUnit(string connectionString, string distributor, string ptypeId)
        {
            throw new NotSupportedException("CustomerType.GetOrderingUnit: the ordering-unit query is not in this repository");
        }
    }
}

using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Record counts the "update if present, else insert" pages ask of the edition class; no edition
    /// class in this repository holds these queries, so they fail naming what is missing.
    /// </summary>
    public static class EditionCountExtensions
    {
        /// <summary>The monthly-visit rows of a customer (FCHLID).</summary>
        public static int GetVisitCount(this BaseWEBEditionName edition, string customerId, string dbName)
        {
            throw Lacking.Of("BaseWEBEditionName.GetVisitCount(customerId, DBName)");
        }

        /// <summary>The rows of one customer by id (the edition's GetCustomerCount searches by name and parent instead).</summary>
        public static int GetCustomerCount(this BaseWEBEditionName edition, string customerId, string dbName)
        {
            throw Lacking.Of("BaseWEBEditionName.GetCustomerCount(customerId, DBName)");
        }
    }
}

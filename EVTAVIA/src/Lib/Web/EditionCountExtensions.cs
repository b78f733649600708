using System;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Record counts the "update if present, else insert" pages ask of the edition class: the
    /// customer's is read from the table the page writes; the monthly visits' table is not in this
    /// repository, so that count fails naming what is missing.
    /// </summary>
    public static class EditionCountExtensions
    {
        /// <summary>The monthly-visit rows of a customer (FCHLID).</summary>
        public static int GetVisitCount(this BaseWEBEditionName edition, string customerId, string dbName)
        {
            throw Lacking.Of("BaseWEBEditionName.GetVisitCount(customerId, DBName)");
        }

        /// <summary>
        /// The delivery-day rows (mbusermanage, by vcuserid) of one customer, the table the page
        /// then updates or inserts into (the edition's GetCustomerCount searches by name and parent instead).
        /// </summary>
        public static int GetCustomerCount(this BaseWEBEditionName edition, string customerId, string dbName)
        {
            return Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.Bind(PubConstant.ConnectionString, dbName), "select count(*) from mbusermanage where vcuserid=@id", new SqlParameter("@id", customerId)));
        }
    }
}

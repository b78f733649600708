/*
 * Wraps the product stock, unit and image queries as one-line calls into Editions.Web(). The
 * database name comes from LoginTicket.Current, not from the db or controller arguments, which no
 * member reads. Each call therefore depends on LoginTicket.Current giving a ticket when it runs.
 */
using System.Data;
using System.Web.Mvc;
using DBUtility;
using EVTAVIA.Controllers;
using static Model.Web_Query;

namespace ClaHelp
{
    /// <summary>The ordering service's product queries: the signed-in user's edition's members, on the user's account set.</summary>
    public static class App_PtypeService
    {
        public static DataTable GetKhtPtypeStockStandard(DbContext db, GetKhtPtypeStockStandardModel query, ref int total, Controller controller) => Editions.Web().GetKhtPtypeStockStandard(query, ref total, LoginTicket.Current.DbName);
        public static bool SaveStockSituationData(DbContext db, string ptypeId, Controller controller) => Editions.Web().SaveStockSituationData(ptypeId, LoginTicket.Current.DbName);
        /// <summary>
        /// This overload takes a model and goes to SaveStockSituationDataPtype. The one above takes
        /// a ptype id and goes to SaveStockSituationData.
        /// </summary>
        public static bool SaveStockSituationData(DbContext db, SaveStockSituationDataPtypeModel ptype, Controller controller) => Editions.Web().SaveStockSituationDataPtype(ptype, LoginTicket.Current.DbName);
        public static DataTable GetKhtPtypeUnit(DbContext db, string ptypeId, Controller controller) => Editions.Web().GetKhtPtypeUnit(ptypeId, LoginTicket.Current.DbName);
        public static string GetKhtPtypeImage(DbContext db, string ptypeId, Controller controller) => Editions.Web().GetKhtPtypeImage(ptypeId, LoginTicket.Current.DbName);
    }
}

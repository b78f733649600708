using System;
using System.Data;
using System.Web.Mvc;
using DBUtility;

namespace ClaHelp
{
    /// <summary>The ordering service's product queries: they are not in this repository.</summary>
    public static class App_PtypeService
    {
        public static DataTable GetKhtPtypeStockStandard(DbContext db, object query, ref int total, Controller controller) { throw NotHeld("GetKhtPtypeStockStandard"); }
        public static bool SaveStockSituationData(DbContext db, object ptype, Controller controller) { throw NotHeld("SaveStockSituationData"); }
        public static DataTable GetKhtPtypeUnit(DbContext db, object query, Controller controller) { throw NotHeld("GetKhtPtypeUnit"); }
        public static string GetKhtPtypeImage(DbContext db, object query, Controller controller) { throw NotHeld("GetKhtPtypeImage"); }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("App_PtypeService." + name + ": the product query is not in this repository");
        }
    }
}

using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The SQL of the dispatch global-settings pages' saves and restore, by account set: it is not in this repository (the pages read through the edition's GetDefPriceID, GetAlertUserConfiguration and GetFrontDeskGlobalConfiguration).</summary>
    public static class Base_Function
    {
        public static string GetAlertUserConfiguration(string eid) { throw NotHeld("GetAlertUserConfiguration"); }
        public static string Belrator_Restore(string eid) { throw NotHeld("Belrator_Restore"); }
        public static AjaxListResult<Belrator_Sysdata> GetSysDataByCode(string code) { throw NotHeld("GetSysDataByCode"); }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("Base_Function." + name + ": the SQL is not in this repository");
        }
    }
}

using System;
using System.Data;
using EVTAVIA.Controllers;

namespace WLTGJ.Classes
{
    /// <summary>The customer-ordering (KHT) accounts and users: their queries are not in this repository.</summary>
    public static class WlKhtSer
    {
        public static DataTable GetKHTPtype(WebUser user, object query, ref int total, string dbName) { throw NotHeld("GetKHTPtype"); }
        public static string BoolKHTPtypeHaveSon(WebUser user, string parentId, string from, string dbName) { throw NotHeld("BoolKHTPtypeHaveSon"); }
        public static DataTable GetKHTUser(WebUser user, object query, ref int total, string dbName) { throw NotHeld("GetKHTUser"); }
        public static DataTable GetKHTUserPtype(WebUser user, object query, ref int total, string dbName) { throw NotHeld("GetKHTUserPtype"); }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("WlKhtSer." + name + ": the ordering-account query is not in this repository");
        }
    }
}

/*
 * Each method picks the web edition named by the user's EditionName through Editions.Web. It then
 * forwards the query, total and the account-set name dbName to that edition's method of the same
 * name and returns its result unchanged.
 */
using System.Data;
using EVTAVIA.Controllers;
using static Model.WltKhtModel;

namespace WLTGJ.Classes
{
    /// <summary>The customer-ordering (KHT) accounts and users: the user's edition's members, on account set dbName.</summary>
    public static class WlKhtSer
    {
        /// <summary>
        /// total is passed by ref so the edition can set the record count next to the table it
        /// returns.
        /// </summary>
        public static DataTable GetKHTPtype(WebUser user, GetKHTPtypeModel query, ref int total, string dbName) => Editions.Web(user.EditionName).GetKHTPtype(query, ref total, dbName);
        /// <summary>
        /// The edition's answer comes back as a string, unchanged, rather than as a bool.
        /// </summary>
        public static string BoolKHTPtypeHaveSon(WebUser user, string parentId, string from, string dbName) => Editions.Web(user.EditionName).BoolKHTPtypeHaveSon(parentId, from, dbName);
        public static DataTable GetKHTUser(WebUser user, GetKHTUserModel query, ref int total, string dbName) => Editions.Web(user.EditionName).GetKHTUser(query, ref total, dbName);
        public static DataTable GetKHTUserPtype(WebUser user, GetKHTUserPtypeModel query, ref int total, string dbName) => Editions.Web(user.EditionName).GetKHTUserPtype(query, ref total, dbName);
    }
}

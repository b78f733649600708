/*
 * Declares list, add, update, back and delete operations for areas, but each body throws a
 * NotSupportedException from NotHeld, whose message names the operation. No database is touched.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Customer (owner) areas: the area table's statements are not in this repository.</summary>
    public class Belrator_BTypeArea
    {
        /// <summary>
        /// count is an out parameter, but because the body throws, callers never receive a value
        /// for it.
        /// </summary>
        public DataTable GetBTypeArea(string dbName, int pageSize, int page, string parentId, out int count)
        {
            throw NotHeld("GetBTypeArea");
        }

        public string AddBTypeAreaSql(string dbName, string parentTypeId, string fullName, string userCode, string comment, string deliveryUser, string pageType)
        {
            throw NotHeld("AddBTypeAreaSql");
        }

        public string UpdateBTypeAreaSql(string dbName, string typeId, string fullName, string userCode, string comment, string deliveryUser)
        {
            throw NotHeld("UpdateBTypeAreaSql");
        }

        public string BackBTypeArea(string dbName, string parentId)
        {
            throw NotHeld("BackBTypeArea");
        }

        public bool DelBTypeArea(string dbName, string typeId)
        {
            throw NotHeld("DelBTypeArea");
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so each caller's throw puts its own
        /// method at the top of the stack trace.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("Belrator_BTypeArea." + name + ": the area statement is not in this repository");
        }
    }
}

/*
 * Car-load planning for the dispatch page. Only GetNewId returns a value; the mileage, station and
 * priority members stop with NotSupportedException, naming themselves.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The car-load planning queries of the dispatch page.</summary>
    public class DispatchBLL
    {
        private readonly WebUser user;

        public DispatchBLL(WebUser user)
        {
            this.user = user;
        }

        /// <summary>A new bill id.</summary>
        public string GetNewId()
        {
            // The "N" format gives 32 hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }

        public DataTable GetMileageTable(string lineCode, string vchcodes, string dbName, string config) { throw NotHeld("GetMileageTable"); }

        public DataTable GetStationTable(string lineCode, string priorityCodes, string dbName) { throw NotHeld("GetStationTable"); }

        public string GetPrioritySql(string lineCode, string ownerCode, string vchcode, string billId, int isUrgent, int sort, string remark, string location)
        {
            throw NotHeld("GetPrioritySql");
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so callers write throw NotHeld(...). The
        /// compiler then treats those methods as never ending normally.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("DispatchBLL." + name + ": the car-load planning query is not in this repository");
        }
    }
}

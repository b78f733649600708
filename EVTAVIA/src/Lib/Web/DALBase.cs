/*
 * Routes dispatch queries to the signed-in user's edition. Most calls go through Editions.Web with
 * the account-set name passed last, and the stop-reason query goes through Editions.Phone. The
 * remaining methods throw NotSupportedException from NotHeld. The userId arguments are accepted
 * but never passed on.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The dispatch map and statistics queries of the web app, through the signed-in user's web edition where it has them.</summary>
    public static class DALBase
    {
        public static DataTable GetCarLoadBillIndexSortInfo(string dbName, string billId, string userId)
        {
            return Editions.Web().GetCarLoadBillIndexSortInfo(billId, dbName);
        }

        public static DataTable GetDispatchStopReason(string dbName, Model.Web_Query.DispatchStopReason model, string userId, ref int count)
        {
            // Copies the web query model into the phone model with a JSON round trip, so only
            // properties whose names match carry over; the rest keep their defaults.
            var query = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.DispatchStopReason>(Newtonsoft.Json.JsonConvert.SerializeObject(model));
            // Sets the account set from dbName, replacing any DBName that the copy brought over.
            query.DBName = dbName;
            DataTable table = Editions.Phone().GetDispatchStopReason(query);
            // count is the row count of the table returned, or 0 when the edition returns null.
            count = table == null ? 0 : table.Rows.Count;
            return table;
        }

        public static DataTable GetLongitudeAndLatitudeByKtypeID(string dbName, string ktypeId, string userId) => Editions.Web().GetLatitudeAndLongitude(ktypeId, dbName);

        public static object GetNoLngLatBillListNew(string page, string rows, string fromNode, string toNode, string businessType, string a, string b, string c, string beginDate, string endDate)
        {
            throw NotHeld("GetNoLngLatBillListNew");
        }

        public static string GetUpdateParameter(ref System.DateTime date, string table) { throw NotHeld("GetUpdateParameter"); }

        public static DataTable GetDispatchPercentageList(string dbName, string beginDate, string endDate, string dispatchUserId, int page, int pageSize, string userId, ref int count)
        {
            // Unlike GetDispatchStopReason, this method lets the edition set count by ref instead
            // of counting rows here.
            return Editions.Web().GetDispatchPercentageList(beginDate, endDate, dispatchUserId, page, pageSize, dbName, ref count);
        }

        public static string BaseGetFilterSQL(string where, string column) { throw NotHeld("BaseGetFilterSQL"); }

        /// <summary>
        /// Returns the exception rather than throwing it; each caller throws it.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("DALBase." + name + ": the query is not in this repository");
        }
    }
}

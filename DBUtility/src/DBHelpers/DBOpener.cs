using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.WEBEditionName;
using static Model.Web_Query;

namespace DBUtility
{
    /// <summary>The dispatch pages' queries, run through the ERP edition's class.</summary>
    public class DBOpener
    {
        public static DataTable GetDispatchRate(BaseWEBEditionName edition, int start, int length, ref int total, Query_DispathBillSet querySet, string dbName)
        {
            return edition.GetDispatchRate(start, length, ref total, querySet, dbName);
        }

        public static DataTable GetCarLoadSourceBillLoading(BaseWEBEditionName edition, Query_CarLoadSourceBillLoading querySet, int start, int pageSize, ref int total, string dbName, string dispatchBillType)
        {
            return edition.GetCarLoadSourceBillLoading(querySet, start, pageSize, ref total, dbName, dispatchBillType);
        }

        public static DataTable GetBelratorCarLoadBillBody(BaseWEBEditionName edition, string billId, string dbName)
        {
            return edition.GetBelratorCarLoadBillBody(billId, dbName);
        }

        /// <summary>A page of rows for a data grid: { total, rows }.</summary>
        public static Dictionary<string, object> GetJsonString(DataTable table, int total)
        {
            return new Dictionary<string, object> { { "total", total }, { "rows", table } };
        }

        /// <summary>The message a page shows for a failure.</summary>
        public static string GetFromException(Exception ex)
        {
            return ex == null ? "" : ex.Message;
        }
    }
}

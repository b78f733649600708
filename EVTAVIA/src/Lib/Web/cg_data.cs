using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Conversions of query results: null and DBNull read as empty text, 0, or an empty table.</summary>
    public static class cg_data
    {
        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int ToInt32(object value)
        {
            int result;
            return int.TryParse(ToString(value).Trim(), out result) ? result : 0;
        }

        public static DataTable ToDataTable(object value)
        {
            DataSet set = value as DataSet;
            if (set != null) return set.Tables.Count > 0 ? set.Tables[0] : new DataTable();
            return value as DataTable ?? new DataTable();
        }
    }
}

/*
 * Converts objects to int through Funcs.GetInt and builds empty DataTables for callers to fill.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions and empty results the web editions use.</summary>
    internal static class Utils
    {
        public static int ObjectToInt(object value)
        {
            return Funcs.GetInt(value);
        }

        public static int ObjToInt(object value)
        {
            return Funcs.GetInt(value);
        }

        public static DataTable GetNewDataTable()
        {
            return new DataTable();
        }

        /// <summary>An array of count empty tables.</summary>
        public static DataTable[] GetNewDataTableArray(int count)
        {
            // Each slot gets its own new table, so no two entries share rows. A count of 0 gives
            // an empty array, and a negative count throws.
            DataTable[] tables = new DataTable[count];
            for (int i = 0; i < count; i++)
                tables[i] = new DataTable();
            return tables;
        }
    }
}

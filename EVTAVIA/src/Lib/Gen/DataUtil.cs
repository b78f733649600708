/*
 * Turns a DataTable into a list with one column-name dictionary per row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVTAVIA.Controllers
{
    public static class DataUtil
    {
        /// <summary>The rows as column-name/value dictionaries.</summary>
        public static List<Dictionary<string, object>> DataTableToDictionary(DataTable table)
        {
            // A row with Id=1 and Name="A" becomes {Id:1, Name:"A"}. Null cells stay DBNull.Value,
            // and an empty table gives an empty list.
            return table.AsEnumerable().Select(r => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r[c])).ToList();
        }
    }
}

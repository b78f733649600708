using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Holders
{
    /// <summary>The table's rows as a sequence (dt.AsEnumerable()).</summary>
    public static class SingletonHolder54
    {
        public static IEnumerable<DataRow> AsEnumerable(DataTable table) => table.Rows.Cast<DataRow>();
    }
}

/*
 * Wraps a DataTable with an int draw value and record counts, which default to 0, plus an error
 * string.
 */
using System.Data;

namespace Model
{
    public partial class Web_Query
    {
        public class DataTablesReturn
        {
            public DataTable data { get; set; }
            public int draw { get; set; }
            public int recordsTotal { get; set; }
            public int recordsFiltered { get; set; }
            public string error { get; set; }
        }
    }
}

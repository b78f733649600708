using System.Data;

namespace Holders
{
    /// <summary>tables[index]; the one-argument form passes on a table already taken.</summary>
    public static class DataTablePicker
    {
        public static DataTable Convert(DataTableCollection tables, int index) => tables[index];

        public static DataTable Convert(DataTable table) => table;
    }
}

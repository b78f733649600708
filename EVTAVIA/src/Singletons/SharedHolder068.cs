using System.Data;

namespace Singletons
{
    public static class SharedHolder068
    {
        public static void Execute(DataTable table, DataRow row) => table.ImportRow(row);
    }
}

using System.Data;

namespace Holders
{
    public static class SlotHolder026
    {
        public static DataColumnCollection GetColumns(DataTable table) => table.Columns;

        public static DataColumnCollection Invoke(DataTable table) => table.Columns;
    }
}

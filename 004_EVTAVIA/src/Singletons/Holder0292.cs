using System.Data;

namespace Singletons
{
    public static class Holder0292
    {
        public static EnumerableRowCollection<DataRow> Invoke(DataTable table) => table.AsEnumerable();
    }
}

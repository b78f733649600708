using System.Data;

namespace Singletons
{
    public static class InstanceHolder1014
    {
        public static DataRowCollection Call(DataTable table) => table.Rows;
    }
}

using System.Data;

namespace Singletons
{
    public static class InstanceHolder080
    {
        public static DataTable CreateDataTable(DataTableCollection tables, int index) => tables[index];
        public static DataTable Execute(DataTableCollection tables, int index) => tables[index];
    }
}

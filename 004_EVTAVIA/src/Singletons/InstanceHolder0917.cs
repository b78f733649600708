using System.Data;

namespace Singletons
{
    public static class InstanceHolder0917
    {
        public static DataTableCollection Call(DataSet set) => set.Tables;
        public static DataTableCollection Execute(DataSet set) => set.Tables;
        public static DataTableCollection CreateDataTable(DataSet set) => set.Tables;
    }
}

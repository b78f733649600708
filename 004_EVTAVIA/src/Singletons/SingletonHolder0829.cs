using System.Data;

namespace Singletons
{
    public static class SingletonHolder0829
    {
        public static DataRow Call(DataTable table) => table.NewRow();
    }
}

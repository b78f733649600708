using System.Data;

namespace Singletons
{
    public static class StaticSelfHolder128
    {
        public static DataTable Execute(DataTable table) => table.Clone();
    }
}

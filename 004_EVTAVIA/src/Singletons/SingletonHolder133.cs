using System.Data;

namespace Singletons
{
    public static class SingletonHolder133
    {
        public static void Execute(DataTable table) => table.Dispose();
    }
}

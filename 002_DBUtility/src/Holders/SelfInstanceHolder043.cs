using System.Data;

namespace Holders
{
    public static class SelfInstanceHolder043
    {
        public static void Release(DataTable table) => table.Dispose();
    }
}

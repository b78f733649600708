using System.Data;

namespace Holders
{
    public static class DataTableArrayFactory
    {
        public static DataTable[] CreateArray(int length) => new DataTable[length];
    }
}

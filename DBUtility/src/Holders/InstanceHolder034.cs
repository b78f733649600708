using System.Data;

namespace Holders
{
    public static class InstanceHolder034
    {
        public static DataTable Create() => new DataTable();
    }
}

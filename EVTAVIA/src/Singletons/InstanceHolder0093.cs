using System.Data;

namespace Singletons
{
    public static class InstanceHolder0093
    {
        public static DataTable Invoke() => new DataTable();
    }
}

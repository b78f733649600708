using System.Data;

namespace Singletons
{
    /// <summary>One page of a grid: its rows and the total row count.</summary>
    public static class InstanceHolder067
    {
        public static object Invoke(DataTable rows, int total) => new { total, rows };
    }
}

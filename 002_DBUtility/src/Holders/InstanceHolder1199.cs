using System.Data;

namespace Holders
{
    /// <summary>columns.Contains(name).</summary>
    public static class InstanceHolder1199
    {
        public static bool Contains(DataColumnCollection columns, string name) => columns.Contains(name);
        public static bool Invoke(DataColumnCollection columns, string name) => columns.Contains(name);
        public static bool Check(DataColumnCollection columns, string name) => columns.Contains(name);
    }
}

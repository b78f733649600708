using System.Data;

namespace Holders
{
    /// <summary>Initial value of a table-array variable that is assigned later (none yet).</summary>
    public static class DataTableArrayHolder
    {
        public static DataTable[] Tables => null;
    }
}

using System.Data;

namespace Holders
{
    /// <summary>Initial value of a row variable that is assigned later (none yet).</summary>
    public static class DataRowHolder
    {
        public static DataRow CurrentRow => null;
    }
}

using System.Data;

namespace Holders
{
    /// <summary>row[column]; the one-argument form passes on a value already read.</summary>
    public static class RowCellReader
    {
        public static object Round(DataRow row, string column) => row[column];

        public static object Round(object value) => value;
    }
}

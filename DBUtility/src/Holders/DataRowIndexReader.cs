using System.Data;

namespace Holders
{
    /// <summary>row[index].</summary>
    public static class DataRowIndexReader
    {
        public static object GetCellText(DataRow row, int index) => row[index];
        public static object GetValue(DataRow row, int index) => row[index];
        public static object GetItem(DataRow row, int index) => row[index];
        public static object Invoke(DataRow row, int index) => row[index];
        public static object Round(DataRow row, int index) => row[index];
        public static object Get(DataRow row, int index) => row[index];
    }
}

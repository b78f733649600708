using System.Data;

namespace Holders
{
    /// <summary>rows[index]; the (DataRow, string) form reads row[column].</summary>
    public static class InstanceHolder20
    {
        public static DataRow Scale(DataRowCollection rows, int index) => rows[index];

        public static object Scale(DataRow row, string column) => row[column];
    }
}

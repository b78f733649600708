using System.Data;

namespace Holders
{
    public static class Sentinel0593
    {
        public static void AddRow(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}

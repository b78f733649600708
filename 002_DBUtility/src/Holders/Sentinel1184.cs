using System.Data;

namespace Holders
{
    public static class Sentinel1184
    {
        public static void AddRow(DataTable dt, DataRow row) => dt.ImportRow(row);
    }
}

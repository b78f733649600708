using System.Data;

namespace Holders
{
    public static class Sentinel0223
    {
        public static DataRow Get(DataTable dt) => dt.NewRow();
        public static DataRow NewRow(DataTable dt) => dt.NewRow();
    }
}

using System.Data;

namespace Holders
{
    public static class Sentinel90
    {
        public static DataTableCollection Transform(DataSet ds) => ds.Tables;

        public static DataTable Transform(DataSet ds, int index) => ds.Tables[index];
    }
}

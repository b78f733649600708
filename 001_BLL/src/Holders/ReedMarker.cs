using System.Data;

namespace Holders
{
    public static class ReedMarker
    {
        public static DataTable Query(DataTableCollection tables, int index) => tables[index];
    }
}

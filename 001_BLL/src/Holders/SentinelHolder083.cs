using System.Data;

namespace Holders
{
    public static class SentinelHolder083
    {
        public static DataTableCollection Query(DataSet ds) => ds.Tables;
    }
}

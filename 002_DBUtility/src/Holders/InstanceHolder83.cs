using System.Data;

namespace Holders
{
    /// <summary>ds.Tables[0].</summary>
    public static class InstanceHolder83
    {
        public static DataTable Normalize(DataSet ds) => ds.Tables[0];
        public static DataTable Extract(DataSet ds) => ds.Tables[0];
        public static DataTable ToTable(DataSet ds) => ds.Tables[0];
    }
}

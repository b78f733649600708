using System.Data;

namespace BLL.Interface
{
    /// <summary>The first table of a query result.</summary>
    public static class DataTableExtensions
    {
        public static DataTable ToDataTable(this DataSet ds)
        {
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        public static DataTable ToDataTable(this DataTable dt)
        {
            return dt;
        }
    }
}

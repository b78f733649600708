using System.Data;

namespace BLL.Interface
{
    /// <summary>A query result that is already a table.</summary>
    public static class DataTableExtensions
    {
        public static DataTable ToDataTable(this DataTable dt)
        {
            return dt;
        }
    }
}

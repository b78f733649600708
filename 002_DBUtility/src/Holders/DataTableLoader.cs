using System.Data;
using DBUtility;

namespace Holders
{
    public static class DataTableLoader
    {
        public static DataTable Load(DbHelperSQL helper, string sql, int pageIndex, int pageSize, bool isPage) => helper.GetDataWithPagination(sql, pageIndex, pageSize, isPage, out _);
    }
}

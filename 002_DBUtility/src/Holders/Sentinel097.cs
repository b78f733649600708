using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel097
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PricePriorityCYH(dbName, xw);
    }
}

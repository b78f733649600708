using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Frond
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BillSaleItemCYH(dbName, xw);
    }
}

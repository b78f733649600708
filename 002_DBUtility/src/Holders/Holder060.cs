using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Holder060
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_MyCustomerNetworkCYH(dbName, xw);
    }
}

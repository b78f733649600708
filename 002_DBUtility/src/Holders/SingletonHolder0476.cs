using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0476
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_MyCustomerCommunicateCYH(dbName, xw);
    }
}

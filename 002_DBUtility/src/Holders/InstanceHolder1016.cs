using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1016
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_AutoSignSetCYH(dbName, xw);
    }
}

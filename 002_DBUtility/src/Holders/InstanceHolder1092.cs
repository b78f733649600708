using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1092
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeExtendInfoCYH(dbName, xw);
    }
}

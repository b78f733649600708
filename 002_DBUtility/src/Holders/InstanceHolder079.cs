using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder079
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PromoEtypeCYH(dbName, xw);
    }
}

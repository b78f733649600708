using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class EmptyHolder018
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PromoRuleCYH(dbName, xw);
    }
}

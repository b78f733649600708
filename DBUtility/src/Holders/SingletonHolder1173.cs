using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder1173
    {
        public static DataTable Create(string dbName, string loginId, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserPriceLimitCYH(dbName, xw, loginId);
    }
}

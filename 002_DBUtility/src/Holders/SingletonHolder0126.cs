using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0126
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinTimeCYH(dbName, xw);
    }
}

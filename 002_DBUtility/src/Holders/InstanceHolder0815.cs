using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0815
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserPlatformStyleCYH(dbName, xw);
    }
}

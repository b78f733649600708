using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0563
    {
        public static DataTable Create(string dbName) => UpdateRalmevelCYDatabase.SqliteBelrator_SealCYH(dbName);
    }
}

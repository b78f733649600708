using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0504
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PromoPtypeCYH(dbName, xw);
    }
}

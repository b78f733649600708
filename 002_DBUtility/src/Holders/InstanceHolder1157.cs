using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1157
    {
        public static DataTable Create(string dbName, string strWhere) => UpdateRalmevelCYDatabase.GetBelratorLatitudeCYList(dbName, strWhere);
    }
}

using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0483
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.Sqlitebelrator_userkaoqinsetCYH(dbName, xw);
    }
}

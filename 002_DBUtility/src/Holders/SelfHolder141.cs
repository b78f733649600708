using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SelfHolder141
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_userkaoqindataCYH(dbName, xw);
    }
}

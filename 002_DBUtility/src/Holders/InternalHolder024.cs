using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalHolder024
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PromoBtypeCYH(dbName, xw);
    }
}

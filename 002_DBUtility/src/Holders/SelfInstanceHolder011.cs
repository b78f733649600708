using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SelfInstanceHolder011
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PtypeClassCYH(dbName, xw);
    }
}

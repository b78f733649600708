using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class StaticHolder36
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeCreditCYH(dbName, xw);
    }
}

using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SlotHolder033
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_IndustryTypeCYH(dbName, xw);
    }
}

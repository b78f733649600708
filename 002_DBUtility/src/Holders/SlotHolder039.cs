using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SlotHolder039
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ContactsCYH(dbName, xw);
    }
}

using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SlotHolder037
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PromoRule_listCYH(dbName, xw);
    }
}

using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel99
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_LotteryTicketItemCYH(dbName, xw);
    }
}

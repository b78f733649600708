/*
 * Fills a table through SqliteBelrator_BTypeRightCYH, passing dbName, xw and loginId on in the
 * order Create receives them.
 */
using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class BTypeRightLoader
    {
        public static DataTable Create(string dbName, string xw, string loginId) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeRightCYH(dbName, xw, loginId);
    }
}

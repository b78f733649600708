/*
 * Fills a table through SqliteBelrator_ATypeRightCYH; Create takes loginId then xw and hands them
 * on as xw then loginId.
 */
using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class ATypeRightLoader
    {
        public static DataTable Create(string dbName, string loginId, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ATypeRightCYH(dbName, xw, loginId);
    }
}

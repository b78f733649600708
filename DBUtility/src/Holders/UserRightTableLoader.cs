/*
 * Fills a table through SqliteBelrator_UserRightCYH; Create takes loginId then xw and hands them
 * on as xw then loginId.
 */
using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class UserRightTableLoader
    {
        public static DataTable Create(string dbName, string loginId, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserRightCYH(dbName, xw, loginId);
    }
}

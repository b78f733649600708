/*
 * Fills a table through SqliteBelrator_ETypeRightCYH; Create takes loginId then xw and hands them
 * on as xw then loginId.
 */
using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class ETypeRightTableBuilder
    {
        public static DataTable Create(string dbName, string loginId, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ETypeRightCYH(dbName, xw, loginId);
    }
}

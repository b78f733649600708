using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel102
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserTeamCYH(dbName, xw);
    }
}

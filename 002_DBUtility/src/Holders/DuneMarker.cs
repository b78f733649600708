using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class DuneMarker
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_WorkBenchTeamUserCYH(dbName, xw);
    }
}

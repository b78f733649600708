using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class TeamUsersLoader
    {
        public static DataTable Load(SendMessageXG self, string teamID, string dbName) => self.GetTeamName(teamID, dbName);
    }
}

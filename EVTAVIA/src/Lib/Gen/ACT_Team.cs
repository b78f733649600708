/*
 * Every call to GetTeamList throws the exception that Lacking.Of builds from its qualified name.
 */
using DBUtility;
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ACT_Team
    {
        public static DataTable GetTeamList(string companyID, DbContext current)
        {
            throw Lacking.Of("ACT_Team.GetTeamList");
        }
    }
}

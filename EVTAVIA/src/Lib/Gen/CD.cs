using System.Data;

namespace EVTAVIA.Controllers
{
    public static class CD
    {
        public static readonly DispatchTeams DispatchTeamCD = new DispatchTeams();

        public class DispatchTeams
        {
            /// <summary>The valid dispatch teams: the query is not in this repository.</summary>
            public DataTable GetAllValidDispatchTeam(object spid, string suid) { throw Lacking.Of("CD.DispatchTeamCD.GetAllValidDispatchTeam"); }
        }
    }
}

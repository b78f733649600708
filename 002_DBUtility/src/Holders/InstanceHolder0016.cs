using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0016
    {
        public static string Get(GetAttendanceTeamSetAndTimeListModel model) => model.TeamID;
    }
}

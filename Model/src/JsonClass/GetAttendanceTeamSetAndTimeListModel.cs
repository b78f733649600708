/*
 * Holds a database name, a login id and a team id as strings.
 */
namespace Model.JsonClass
{
    public class GetAttendanceTeamSetAndTimeListModel
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string TeamID { get; set; }
    }
}

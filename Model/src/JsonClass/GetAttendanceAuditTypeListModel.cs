/*
 * Holds a type value and a database name, both strings.
 */
namespace Model.JsonClass
{
    public class GetAttendanceAuditTypeListModel
    {
        public string TypeValue { get; set; }
        public string DbName { get; set; }
    }
}

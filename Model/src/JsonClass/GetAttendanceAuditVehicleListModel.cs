/*
 * Holds only a database name string, which is null until set.
 */
namespace Model.JsonClass
{
    public class GetAttendanceAuditVehicleListModel
    {
        public string DbName { get; set; }
    }
}

/*
 * Holds a single string, BITEM, which is null until set.
 */
namespace Model.JsonClass
{
    public class GetAttendanceAuditTypeSetModel
    {
        public string BITEM { get; set; }
    }
}

using System.Data;
using EVTAVIA.Controllers;

namespace DAL
{
    /// <summary>Attendance records of a company: the attendance intervals are the edition's GetAttenIntervalList; the other statements are not in this repository.</summary>
    public class Wltgj_Attendance_DetailBLL
    {
        private readonly string companyId;

        private Wltgj_Attendance_DetailBLL(string companyId)
        {
            this.companyId = companyId;
        }

        public static Wltgj_Attendance_DetailBLL g(string companyId)
        {
            return new Wltgj_Attendance_DetailBLL(companyId);
        }

        public bool Save_Attendance_Data(params object[] values) { throw Lacking.Of("Wltgj_Attendance_DetailBLL.Save_Attendance_Data"); }
        public DataTable GetAttenIntervalList(string filter, string userName) { return EVTAVIA.Controllers.Editions.Web().GetAttenIntervalList(filter, LoginTicket.Current.DbName); }
        public int Insert_Person_Data(object persons, object values, string userName) { throw Lacking.Of("Wltgj_Attendance_DetailBLL.Insert_Person_Data"); }
        public int Del_Person__Data(string loginId, string userName) { throw Lacking.Of("Wltgj_Attendance_DetailBLL.Del_Person__Data"); }
        public DataTable Holiday_Query(string type, string filter, string userName) { throw Lacking.Of("Wltgj_Attendance_DetailBLL.Holiday_Query"); }
    }
}

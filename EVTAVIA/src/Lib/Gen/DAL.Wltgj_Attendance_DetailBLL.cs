using EVTAVIA.Controllers;

namespace DAL
{
    /// <summary>Attendance records of a company: the statement that saves them is not in this repository.</summary>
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
    }
}

/*
 * Fills ViewBag with the attendance settings that the settings page shows, then returns that view.
 * Each value is read from the SYSCONTROL_PARAM dictionary and passed on as a string such as
 * "True"/"False" or "U8"/"Excel". The U8 values are set only when EnableU8 returns true. Otherwise
 * only IsU8System is set, so the view must cope without AttendanceSet and AttendanceSetIsAuto.
 */
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult AttendanceSetting()
        {
            if (this.EnableU8())
            {
                ViewBag.IsU8System = "True";//U8
                // The attendance type is cast to int and compared with AttendanceType.U8, and any
                // other value shows as Excel.
                int attendanceU8 = (int)GetAttendanceType("AttendanceSet");
                if (attendanceU8 == (int)AttendanceType.U8)
                {
                    ViewBag.AttendanceSet = "U8";//接口
                }
                else
                {
                    ViewBag.AttendanceSet = "Excel";//Excel
                }
                // Like the checks below, a missing value is treated as not automatic.
                string att = GlobalDictionary.Get(CommonKey.SystemU8AttendanceSetIsAuto, EnumDictionaryDesc.Type.SYSCONTROL_PARAM);
                //U8考勤规则
                if (att != null && att.ToLower() == "true")
                {
                    ViewBag.AttendanceSetIsAuto = "True";//自动
                }
                else
                {
                    ViewBag.AttendanceSetIsAuto = "False";//非自动
                }
            }
            else
            {
                ViewBag.IsU8System = "False";//非U8
            }      
            //考勤规则
            string attendanceSetIsSaved = GlobalDictionary.Get(CommonKey.AttendanceSetIsSaved, EnumDictionaryDesc.Type.SYSCONTROL_PARAM);
            // The null test runs before ToLower, so a missing parameter gives False instead of an
            // exception. The test ignores case, so "TRUE" counts as saved.
            if (attendanceSetIsSaved !="" && attendanceSetIsSaved !=null && attendanceSetIsSaved.ToLower()=="true")
            {
                ViewBag.AttendanceSetIsSaved = "True";//已初始化
            }
            else
            {
                ViewBag.AttendanceSetIsSaved = "False";//没初始化
            }
            // This uses the same rule as the saved flag: only a case-insensitive "true" enables
            // it, and null, empty or any other text gives False.
            string attendanceSetIsLeave = GlobalDictionary.Get(CommonKey.AttendanceSetIsLeave, EnumDictionaryDesc.Type.SYSCONTROL_PARAM);
            if (attendanceSetIsLeave !="" && attendanceSetIsLeave !=null && attendanceSetIsLeave.ToLower()=="true")
            {
                ViewBag.AttendanceSetIsLeave = "True";//允许离职员工创建考勤
            }
            else
            {
                ViewBag.AttendanceSetIsLeave = "False";//不允许离职人员创建考勤
            }
            // This follows the same true-only rule, so an unset parameter means absence is not
            // treated as a business trip.
            string attendanceSetIsEvection = GlobalDictionary.Get(CommonKey.AttendanceSetIsEvection, EnumDictionaryDesc.Type.SYSCONTROL_PARAM);
            if (attendanceSetIsEvection !="" && attendanceSetIsEvection !=null && attendanceSetIsEvection.ToLower()=="true")
            {
                ViewBag.AttendanceSetIsEvection = "True";//允许不在岗做出差处理
            }
            else
            {
                ViewBag.AttendanceSetIsEvection = "False";//不允许不在岗做出差处理
            }
            // When unset, the deduction falls back to the maximum reachable minutes instead of the
            // actual punch minutes.
            string attendanceSetIsEarly = GlobalDictionary.Get(CommonKey.AttendanceSetIsEarly, EnumDictionaryDesc.Type.SYSCONTROL_PARAM);
            if (attendanceSetIsEarly !="" && attendanceSetIsEarly !=null && attendanceSetIsEarly.ToLower()=="true")
            {
                ViewBag.AttendanceSetIsEarly = "True";//扣除分钟取实际打卡分钟
            }
            else
            {
                ViewBag.AttendanceSetIsEarly = "False";//扣除分钟取最大可达到分钟
            }

            // The view name is given explicitly, so the page renders the same view even when
            // reached through another action name.
            return View("AttendanceSetting");
        }
    }
}

/*
 * Controller actions for holiday settings and the attendance check-in map: each action passes
 * request values and the controller's DbName to Editions.Web() and returns a plain-text result
 * message rather than JSON. SaveHoliday relies on Week to turn a date string into the same weekday
 * labels the caller sends in zq.
 */
using ClassLibraryMD;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        /// <summary>
        /// 保存假日数据
        /// </summary>
        public ActionResult SaveHoliday(string date, string type, string zq)
        {
            // Any exception, including a date that Convert.ToDateTime cannot parse in Week,
            // becomes a text message built by getErrMsg.
            try
            {
                string weekDay = Week(date);
                if (type == "节假日")
                {
                    // A holiday is stored only when zq equals the date's weekday label; otherwise
                    // nothing is saved.
                    if (zq == weekDay)
                    {
                        if (Editions.Web().SaveHoliday(date, type, DbName) > 0)
                        {
                            return Content("设置节假日成功，原有排班任务已失效！");
                        }
                        return Content("设置节假日成功！");
                    }
                    return Content("设置节假日失败，请选择双休日设置！");
                }
                else if (type == "休息日")
                {
                    // A rest day is rejected when zq matches the weekday, so it is the opposite
                    // rule from the holiday branch.
                    if (zq == weekDay)
                    {
                        return Content("设置休息日失败，请选择节假日设置！");
                    }
                    // A positive count means existing shift tasks on that date were affected, and
                    // the reply says so.
                    if (Editions.Web().SaveHoliday(date, type, DbName) > 0)
                    {
                        return Content("设置节假日成功，原有排班任务已失效！");
                    }
                    return Content("设置节假日成功！");
                }
                else
                {
                    // Any other type value reports success without calling SaveHoliday.
                    return Content("设置节假日成功！");
                }
            }
            catch (Exception ex)
            {
                return Content(getErrMsg(ex));
            }
        }

        public string Week(string days)
        {
            string[] weekDays = new string[] { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            string[] van = weekDays;
            DateTime dt = Convert.ToDateTime(days);
            // DayOfWeek counts from Sunday as 0, matching the array order; for example, a
            // Wednesday gives 3 and returns "周三".
            return van[Convert.ToInt32(dt.DayOfWeek)];
        }

        /// <summary>
        /// 删除假日设置
        /// </summary>
        public ActionResult DelHolidayData(string Num)
        {
            try
            {
                // A positive count means shifts scheduled on that day are no longer valid, which
                // the reply mentions.
                if (Editions.Web().DelHolidayData(Num, DbName) > 0)
                {
                    return Content("删除假日设置成功，原来安排到该天的排班任务已失效！");
                }
                else
                {
                    return Content("删除假日设置成功！");
                }


            }
            catch (Exception ex)
            {
                return Content(getErrMsg(ex));
            }
        }

        /// <summary>
        /// 考勤地图打卡地点展示
        /// </summary>
        public ActionResult KQShowMap()
        {
            // Only grade "3" or "0" gets the map view; every other grade receives empty content.
            if ((KqWebMethod.getcurruserkqgrade(this) == "3" || KqWebMethod.getcurruserkqgrade(this) == "0"))
            {
                return View();
            }
            else
            {
                return Content("");
            }

        }

        /// <summary>
        /// 保存考勤地图打卡地点
        /// </summary>
        /// <param name="ulongitude">打卡地点</param>
        public ActionResult UpdateLatitudeLongitude(string ulongitude)
        {
            // Null or empty input is refused before the store is called.
            if (string.IsNullOrEmpty(ulongitude))
            {
                return Content("保存失败");
            }
            else
            {
                return Content(Editions.Web().UpdateLatitudeLongitude(DbName, ulongitude) == true ? "保存成功!" : "保存失败");
            }
        }

        /// <summary>
        /// 对考勤设置的分组
        /// </summary>
        public ActionResult AttendanceGroupSetting()
        {
            return View();
        }
    }

}

/*
 * Holds string request values, including IntPageIndex, MonthNum, WeekNum and ReturnMessage. Every
 * value stays text, and nothing here parses or validates it.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetTaskScheduleReport (进度任务：获取进度任务报表（7.4+）).
    /// </summary>
    public class GetTaskScheduleReportObject
    {
        public string typeid { get; set; }
        public string DbName { get; set; }
        public string BrandID { get; set; }
        public string BranchCode { get; set; }
        public string RightCode { get; set; }
        public string DispatchBillType { get; set; }
        public string ValidatorID { get; set; }
        public string ReturnMessage { get; set; }
        public string CheckType { get; set; }
        public string MonthNum { get; set; }
        public string WeekNum { get; set; }
        public string LoginID { get; set; }
        /// <summary>
        /// Kept apart from LoginID, with no alias tying the two together.
        /// </summary>
        public string userid { get; set; }
        public string Guid { get; set; }
        /// <summary>
        /// Stored as text; an empty or null value is not replaced with a default here.
        /// </summary>
        public string IntPageIndex { get; set; }
    }
}

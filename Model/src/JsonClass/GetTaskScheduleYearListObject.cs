using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetTaskScheduleYearList (进度任务：获取进度任务的年度（7.4+）).
    /// </summary>
    public class GetTaskScheduleYearListObject
    {
        public string QueryJson { get; set; }
        public string Guid { get; set; }
    }
}

/*
 * Carries the parameters shared by the business-analysis request and its thirty-day detail
 * request. Every member is a string auto-property with no validation, so date text reaches its
 * reader unparsed.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetBTypeBusinessReport (业务分析数据接口), GetBTypeBusinessThirtyDayReport (获取客户信息-业务分析近30天明细数据接口).
    /// </summary>
    public class GetBTypeBusinessReportObject
    {
        public string DbName { get; set; }
        public string version { get; set; }
        public string b_type { get; set; }
        public string CP_Title { get; set; }
        /// <summary>
        /// BeginDate/EndDate and begin_time/end_time are separate properties with separate storage,
        /// so a payload that fills one pair leaves the other null.
        /// </summary>
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string ugid { get; set; }
        public string uid { get; set; }
        public string ulevel { get; set; }
        public string gid { get; set; }
        public string FContactID { get; set; }
        public string FItemID { get; set; }
        public string UserName { get; set; }
        public string subject_type { get; set; }
        public string begin_time { get; set; }
        public string end_time { get; set; }
    }
}

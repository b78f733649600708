/*
 * Page size, page number, sort field and sort direction all arrive as strings, as do Date and the
 * startTime to stopTime range, so the receiver must parse each before use.
 */
namespace Model.NewModel
{
    /// <summary>
    /// Request of the phone web method GetUserKaoQinList (查询用户当月考勤记录接口).
    /// </summary>
    public class GetUserKaoQinList
    {
        public string UserId { get; set; }
        public string Date { get; set; }
        public string searchName { get; set; }
        public string orderField { get; set; }
        public string orderDirection { get; set; }
        public string numPerPage { get; set; }
        public string pageNum { get; set; }
        public string cheakValue { get; set; }
        public string startTime { get; set; }
        public string stopTime { get; set; }
    }
}

/*
 * Request form of Daily: it repeats every Daily field except CreateTime and adds UserCode and
 * Token, so a creation time cannot be passed in through this class.
 */
namespace Model.JsonClass
{
    public class AddDailyRootObject
    {
        public string CompanyOID { get; set; }
        public string ModelID { get; set; }
        public string DailyType { get; set; }
        public string DeptNumberCode { get; set; }
        public string DailyContent { get; set; }
        public string EmpCodes { get; set; }
        public string DailyColor { get; set; }
        public string CreateUID { get; set; }
        public string DailyHook { get; set; }
        public string WorkTimeOID { get; set; }
        public string LabourLevelOID { get; set; }
        public string UserCode { get; set; }
        public string Token { get; set; }
    }
}

/*
 * Holds thirteen string filters for a history report, with no logic.
 */
namespace Model.JsonClass
{
    public class GetPTypeHistorySaleReportObject
    {
        public string DbName { get; set; }
        /// <summary>
        /// startDate and endDate are raw strings; their format and order are not checked here.
        /// </summary>
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string stypes { get; set; }
        public string ptype { get; set; }
        public string prcode { get; set; }
        public string cfdm { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string LoginID { get; set; }
        public string flag { get; set; }
        public string shandh { get; set; }
        public string brand { get; set; }
    }
}

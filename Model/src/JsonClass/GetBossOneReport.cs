/*
 * Carries a report query in which StartDate is a DateTime but EndDate is a string, so the two
 * bounds arrive in different forms.
 */
using System;

namespace Model.JsonClass
{
    public class GetBossOneReport
    {
        public string WorkBenchId { get; set; }
        public string BTypeRequestId { get; set; }
        /// <summary>
        /// Because DateTime is a value type, StartDate holds DateTime.MinValue rather than null
        /// when never assigned.
        /// </summary>
        public DateTime StartDate { get; set; }
        public string CompanyCode { get; set; }
        public string DbCode { get; set; }
        public string EndDate { get; set; }
        public string LimitCompanySearch { get; set; }
        public string AutoQuerySubCompany { get; set; }
    }
}

/*
 * Report query with BeginDate and SearchDate kept as strings; unlike the KHT report, it takes
 * ReportType and DBName instead of area IDs.
 */
using System;

namespace Model.GetAPARStrModel
{
    public class ZENMEFENGetAPARCheckReport
    {
        public string BeginDate { get; set; }
        public string SearchDate { get; set; }
        public string OrgID { get; set; }
        public string SearchCode { get; set; }
        public string ReportType { get; set; }
        public string DBName { get; set; }
    }
}

/*
 * Holds a flat set of string request fields with no validation or conversion. Null or empty values
 * stay as whoever filled the object left them.
 */
namespace Model.JsonClass
{
    public class GetSaleDetailReportRootObject
    {
        public string DbName { get; set; }
        public string Billtype { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string LoginID { get; set; }
        public string ptype { get; set; }
        public string btype { get; set; }
        public string KtypeID { get; set; }
        public string ReportID { get; set; }
        public string FieldID { get; set; }
        public string SNo { get; set; }
        public string USNo { get; set; }
        public string STypeID { get; set; }
        /// <summary>
        /// Has its own storage, separate from DbName, so a value set on one is not seen through the
        /// other.
        /// </summary>
        public string db { get; set; }
        /// <summary>
        /// Dates stay strings in whatever format the sender used, and nothing here checks that
        /// BeginDate comes before EndDate.
        /// </summary>
        public string EndDate { get; set; }
        public string BeginDate { get; set; }
    }
}

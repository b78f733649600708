/*
 * Holds the request for the receivable/payable total report. Scalar filters travel as strings,
 * while Header and Body are nested objects, and Body's type adds no members to its ReportBodyData
 * base.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeAPTotalReport (应收应付报表).
    /// </summary>
    public class GetBTypeAPTotalReportRootObject
    {
        public string Type { get; set; }
        public string UpstreamID { get; set; }
        public string OAEnd { get; set; }
        public string OnPkg { get; set; }
        public string PackageModel { get; set; }
        public string PKGType { get; set; }
        public string StockID { get; set; }
        public string NotGetUnEx { get; set; }
        public string KeyWord { get; set; }
        public string BTypeIndex { get; set; }
        public string CompanyID { get; set; }
        public string OABegin { get; set; }
        public string OrderStatus { get; set; }
        public HeaderData Header { get; set; }
        /// <summary>
        /// Typed as GetBTypeAPTotalReportBody rather than ReportBodyData, although the derived
        /// class declares nothing of its own.
        /// </summary>
        public GetBTypeAPTotalReportBody Body { get; set; }
        public string DBName { get; set; }
        public string UserID { get; set; }
    }
}

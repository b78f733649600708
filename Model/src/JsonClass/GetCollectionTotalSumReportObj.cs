/*
 * Carries the filters for both the collection daily summary report and the per-employee detail
 * report in one flat class, so members a caller leaves out stay null. DbName is an alias that
 * reads and writes DBName.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetCollectionTotalSumReport (7.5 收款日报汇总表), GetCollectionTotalDetailReport (7.5 收款日报职员明细表).
    /// </summary>
    public class GetCollectionTotalSumReportObj
    {
        public string DBName { get; set; }
        /// <summary>
        /// FromDate/ToDate and BeginDate/EndDate are two independent date pairs stored as text;
        /// nothing here requires one pair or keeps the two equal.
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string ATypeID { get; set; }
        public string BTypeID { get; set; }
        public string ReturnIsTotal { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string PTypeID { get; set; }
        public string OurAddressName { get; set; }
        /// <summary>
        /// OurAddressName and OurAddressID are stored separately and are not checked against each
        /// other.
        /// </summary>
        public string OurAddressID { get; set; }
        public string deptno { get; set; }
        public string deptsyslv { get; set; }
        public string payertel { get; set; }
        public string accountno { get; set; }
        public string revsession { get; set; }
        public string LoginID { get; set; }
        public string unitid { get; set; }
        public string printno { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
        public string State { get; set; }
    }
}

/*
 * Holds report filters, sort and paging values; most are strings, two are bool flags, and one
 * property aliases another.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetOrderReportOfBType (单位订货报表（7.3+）).
    /// </summary>
    public class GetOrderReportOfBTypeObject
    {
        public string DbName { get; set; }
        public string CustomerCode { get; set; }
        /// <summary>
        /// bool fields default to false, so leaving them out selects the false case rather than
        /// leaving it unset.
        /// </summary>
        public bool IsForSalesman { get; set; }
        public bool IsForCustomer { get; set; }
        public string Category { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string CLIENTZCRID { get; set; }
        public string CLIENTBLID { get; set; }
        public string ISNEEDCLIENTCODE { get; set; }
        public string REQYTPE { get; set; }
        public string ISLOGIN { get; set; }
        public string SUBFACTORYID { get; set; }
        public string IntPageIndex { get; set; }
        public string LoginID { get; set; }
        public string BILLNO { get; set; }
        public string CLIENTBLNAME { get; set; }
        public string ClientType { get; set; }
        /// <summary>
        /// BEGINDATE has its own storage, not tied to StartDate, whereas ENDDATE below shares
        /// EndDate; StartDate and BEGINDATE can therefore hold different values.
        /// </summary>
        public string BEGINDATE { get; set; }
        public string ENDDATE { get { return EndDate; } set { EndDate = value; } } // same value as EndDate: JSON names match case-insensitively
        public string XINTAI { get; set; }
        public string Guid { get; set; }
        public string SortType { get; set; }
        public string SortField { get; set; }
    }
}

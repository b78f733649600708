/*
 * Holds product-report filters, sort and paging values as strings, with no behaviour.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetOrderReportOfPType (商品订货报表（7.3+）).
    /// </summary>
    public class GetOrderReportOfPTypeObject
    {
        /// <summary>
        /// Also the backing store for DBName; the last write through either name wins.
        /// </summary>
        public string DbName { get; set; }
        public string UserID { get; set; }
        public string WorkerID { get; set; }
        public string IsLogin { get; set; }
        public string Type { get; set; }
        public string StatisticsRole { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Maker { get; set; }
        public string SortField { get; set; }
        public string SortType { get; set; }
        /// <summary>
        /// IntPageIndex is a string despite its name, so it is not parsed or range-checked here.
        /// </summary>
        public string IntPageIndex { get; set; }
        public string LoginID { get; set; }
        public string PTypeID { get; set; }
        public string Routing { get; set; }
        public string Master { get; set; }
        public string KeyWord { get; set; }
        public string DocClass { get; set; }
        public string Status { get; set; }
        public string PType { get; set; }
        public string ListID { get; set; }
        /// <summary>
        /// Faddtime_Start and Faddtime_End are separate from BeginDate and EndDate; each pair is
        /// stored as given.
        /// </summary>
        public string Faddtime_Start { get; set; }
        public string Faddtime_End { get; set; }
        public string Guid { get; set; }
    }
}

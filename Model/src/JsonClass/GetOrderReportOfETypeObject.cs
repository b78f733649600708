/*
 * Holds a wide set of order-report filters, all strings, covering dates, people, stores, sorting
 * and paging. Only endDate is an alias; every other property has its own storage, so
 * similar-looking names can hold different values.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetOrderReportOfEType (职员订货报表（7.3+）).
    /// </summary>
    public class GetOrderReportOfETypeObject
    {
        /// <summary>
        /// OrderDateFrom/To, BillStartTime/EndTime, BeginDate/EndDate and strDate are separate date
        /// strings; nothing here parses or orders them.
        /// </summary>
        public string OrderDateFrom { get; set; }
        public string OrderDateTo { get; set; }
        public string IsStatus { get; set; }
        public string OrderType { get; set; }
        public string State { get; set; }
        public string UserID { get; set; }
        public string RowID { get; set; }
        /// <summary>
        /// MarketerCode and FromMarketerCode are distinct properties, each set on its own.
        /// </summary>
        public string MarketerCode { get; set; }
        public string AreaCode { get; set; }
        public string BillStartTime { get; set; }
        public string BillEndTime { get; set; }
        public string IsBalance { get; set; }
        public string ReferenceRole { get; set; }
        public string Belong { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Status { get; set; }
        public string SortField { get; set; }
        public string SortType { get; set; }
        public string ETypeID { get; set; }
        public string OType { get; set; }
        public string StoreID { get; set; }
        /// <summary>
        /// strDate is independent of BeginDate, unlike endDate, which writes through: setting
        /// endDate = "x" makes EndDate read "x" too.
        /// </summary>
        public string strDate { get; set; }
        public string endDate { get { return EndDate; } set { EndDate = value; } } // same value as EndDate: JSON names match case-insensitively
        public string CID { get; set; }
        public string UID { get; set; }
        public string SalesMan { get; set; }
        public string IsDirectlyCustomer { get; set; }
        public string OrderBy { get; set; }
        public string IsDesc { get; set; }
        public string EID { get; set; }
        /// <summary>
        /// Paging value kept as a string; no range check is applied here.
        /// </summary>
        public string IntPageIndex { get; set; }
        public string QBarCode { get; set; }
        public string QInPersonID { get; set; }
        public string CompanyCode { get; set; }
        public string ItemNumType { get; set; }
        public string EmpID { get; set; }
        public string DateType { get; set; }
        public string BalanceTime { get; set; }
        public string FirstType { get; set; }
        public string IfAudit { get; set; }
        public string FromMarketerCode { get; set; }
        public string ysnum { get; set; }
        public string BaseID { get; set; }
        public string login { get; set; }
        public string Guid { get; set; }
    }
}

/*
 * Holds the filters, sort order, paging and caller identity for the customer wait-for-settlement
 * bill list. Most members are strings, but IsBTypeFilter, timeType and Stype are value types, so
 * they read false or 0 on a new instance rather than null.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeWaitBillGatherList (获取往来单位等待结算单据List（7.3+）).
    /// </summary>
    public class GetBTypeWaitBillGatherListModel
    {
        public string DbName { get; set; }
        /// <summary>
        /// OperateType and OperationType are separate properties with their own storage.
        /// </summary>
        public string OperateType { get; set; }
        public string OrderBy { get; set; }
        public string SearchKey { get; set; }
        public string ArchiveDataLimit { get; set; }
        public string OperationType { get; set; }
        public string QueryType { get; set; }
        public string VouchId { get; set; }
        public string ReportType { get; set; }
        public string CheckType { get; set; }
        public string SearchBType { get; set; }
        public bool IsBTypeFilter { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// timeType is an int while start and end are strings, and the class does not relate them
        /// to each other.
        /// </summary>
        public int timeType { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        /// <summary>
        /// Each amount filter pairs a value with a *Type companion (Balance/balanceType,
        /// quantity/quantityType, ownamount/ownamountType), and all of them are kept as text.
        /// </summary>
        public string Balance { get; set; }
        public string balanceType { get; set; }
        public string quantityType { get; set; }
        public string quantity { get; set; }
        public string ownamountType { get; set; }
        public string ownamount { get; set; }
        public string productName { get; set; }
        public string factoryId { get; set; }
        public int Stype { get; set; }
        /// <summary>
        /// PageIndex stores nothing of its own, so writing PageIndex changes this property. If both
        /// names are written, the later assignment wins.
        /// </summary>
        public string pageIndex { get; set; }
        public string pageSize { get; set; }
        public string UserID { get; set; }
        public string EDITIONNAME { get; set; }
        public string RtnType { get; set; }
        public string DDATE { get; set; }
        public string LoginID { get; set; }
        public string CompanyCode { get; set; }
        public string OperatorID { get; set; }
        public string PageIndex { get { return pageIndex; } set { pageIndex = value; } } // same value as pageIndex: JSON names match case-insensitively
    }
}

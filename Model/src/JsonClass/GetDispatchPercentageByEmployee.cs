/*
 * Serves as one request shape for both the employee delivery-rate report and its bill list, so it
 * holds the union of their filters. Most members are strings, but Page, PageSize, Start, PageNo,
 * pageIndex and WorkerStatus are ints that start at 0 and cannot be null. UserId and PageIndex add
 * no storage and forward to UserID and pageIndex.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetDispatchPercentageByEmployee (职员配送送达率报表), GetDispatchPercentageBillList (职员配送送达率单据列表).
    /// </summary>
    public class GetDispatchPercentageByEmployee
    {
        public string DbName { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string RealName { get; set; }
        public string ItType { get; set; }
        public string UserID { get; set; }
        public string HumanOrgId { get; set; }
        public string RealNameOrEmployeeId { get; set; }
        /// <summary>
        /// Page, PageNo, pageIndex and Start are separate paging values. Only pageIndex has an
        /// alias, so the others are set and read independently.
        /// </summary>
        public int Page { get; set; }
        public int PageSize { get; set; }
        public string BackOrderType { get; set; }
        public string OrderNo { get; set; }
        public string WhichMerchant { get; set; }
        public string LogisticsId { get; set; }
        public string MerchantId { get; set; }
        public string DistributionMode { get; set; }
        public int Start { get; set; }
        public string UserId { get { return UserID; } set { UserID = value; } } // same value as UserID: JSON names match case-insensitively
        public string AreaPos { get; set; }
        public string StorePositionPos { get; set; }
        public string PasPluPidNameModel { get; set; }
        public string AreaCode { get; set; }
        public string EmployeeID { get; set; }
        public string StoreID { get; set; }
        public int PageNo { get; set; }
        public string FBasisID { get; set; }
        public string FMemberUnitId { get; set; }
        public string FContractId { get; set; }
        public string FEmployeeID { get; set; }
        public string IsCondition { get; set; }
        public string CID { get; set; }
        public string Fid { get; set; }
        public string EID { get; set; }
        /// <summary>
        /// Shared with PageIndex below; if a payload writes both names, the later assignment
        /// overwrites the earlier one.
        /// </summary>
        public int pageIndex { get; set; }
        public string SCNumber { get; set; }
        public string Ctype { get; set; }
        public string QueryString { get; set; }
        public string ChildEmployee { get; set; }
        public string CityID { get; set; }
        public string AssessYearMonth { get; set; }
        public int WorkerStatus { get; set; }
        public string BigSmailType { get; set; }
        public string UserCode { get; set; }
        public string Cust_Code { get; set; }
        public string OperatDepartmentID { get; set; }
        /// <summary>
        /// BillDateBegin/BillDateEnd and StartTime/EndTime are separate date pairs kept as text,
        /// with no check on their order.
        /// </summary>
        public string BillDateBegin { get; set; }
        public string BillDateEnd { get; set; }
        public string ReceiveCustomerID { get; set; }
        public string TransportType { get; set; }
        /// <summary>
        /// This alias is int-typed like its target, so a payload value of 2 sets pageIndex to 2,
        /// and reading either name then returns 2.
        /// </summary>
        public int PageIndex { get { return pageIndex; } set { pageIndex = value; } }
        public string IsRetail { get; set; }
    }
}

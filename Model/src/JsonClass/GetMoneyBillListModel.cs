/*
 * Holds search, filter and paging values for a list request, every one a string, so numeric and
 * date fields arrive unparsed.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetMoneyBillList (获取费用申请单列表（7.2）).
    /// </summary>
    public class GetMoneyBillListModel
    {
        public string SrhKey { get; set; }
        public string SerOpt { get; set; }
        public string CompanyId { get; set; }
        public string DepartmentId { get; set; }
        public string CustomerName { get; set; }
        public string StaffName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        /// <summary>
        /// MinMoney and MaxMoney are not checked against each other here; a reversed range passes
        /// through unchanged.
        /// </summary>
        public string MinMoney { get; set; }
        public string MaxMoney { get; set; }
        public string ReqPar { get; set; }
        public string MoneyBillNo { get; set; }
        public string CheckStatus { get; set; }
        /// <summary>
        /// Kept as a string, so a non-numeric page index is not rejected by this type.
        /// </summary>
        public string PageIndex { get; set; }
        public string DbName { get; set; }
        public string UserCode { get; set; }
    }
}

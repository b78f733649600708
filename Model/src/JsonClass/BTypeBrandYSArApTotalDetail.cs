/*
 * Detail counterpart of the sum query: it shares the date range, branch, mode, table and company
 * fields and Orgid, adds SupplierName and BillType, and drops BillCategory, BillNo, Brand and the
 * B type name, ID and filter.
 */
using System;

namespace Model.JsonClass
{
    public class BTypeBrandYSArApTotalDetail
    {
        public string SupplierName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string DepOrderBy { get; set; }
        public string DBName { get; set; }
        public string BType { get; set; }
        public string fromBranch { get; set; }
        public string BTypeMode { get; set; }
        public string OTableName { get; set; }
        public string CompanyCode { get; set; }
        public Guid Orgid { get; set; }
        public string BillType { get; set; }
        public string UserCode { get; set; }
    }
}

/*
 * Report filter with three separate date pairs (DateS/DateE, Bills_Date_Begin/Bills_Date_End and
 * Date1/Date2) plus paging fields, all strings. Only PageSize is tied to another member, pagesize,
 * while each date pair stays independent and unchecked for order.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetEmpSaleCollectionReport (业务员回款统计报表).
    /// </summary>
    public class EmpSaleCollectionReportModel
    {
        public string DateS { get; set; }
        public string DateE { get; set; }
        public string ShopID { get; set; }
        public string CreateBy { get; set; }
        public string Auditor { get; set; }
        public string Remark { get; set; }
        public string EmpID { get; set; }
        public string DbName { get; set; }
        public string EmpType { get; set; }
        public string Bills_Date_Begin { get; set; }
        public string Bills_Date_End { get; set; }
        public string IsBalance { get; set; }
        public string EType { get; set; }
        public string version { get; set; }
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string language { get; set; }
        /// <summary>
        /// page and Index are separate strings; paging values are never parsed, so "0" or "-1"
        /// passes through unchanged.
        /// </summary>
        public string page { get; set; }
        public string pagesize { get; set; }
        public string Date1 { get; set; }
        public string Date2 { get; set; }
        public string BTypeID { get; set; }
        public string ETypeID { get; set; }
        public string PageSize { get { return pagesize; } set { pagesize = value; } } // same value as pagesize: JSON names match case-insensitively
        public string Index { get; set; }
    }
}

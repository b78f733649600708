/*
 * Holds filter, grouping, sort and paging values as strings. Index is text, so readers must parse
 * it.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method LossCustomerReport (流失客户统计表（7.5+）).
    /// </summary>
    public class LossCustomerReportObject
    {
        public string DBName { get; set; }
        public string DepartID { get; set; }
        public string CusStatusName { get; set; }
        public string CustomerName { get; set; }
        public string CusCode { get; set; }
        public string backtype { get; set; }
        public string groupby { get; set; }
        /// <summary>
        /// SortField and SortType are stored independently, and either can be null.
        /// </summary>
        public string SortField { get; set; }
        public string EDITIONNAME { get; set; }
        public string LoginID { get; set; }
        public string UserID { get; set; }
        public string Index { get; set; }
        public string SortType { get; set; }
    }
}

/*
 * Gathers the customer borrowed-goods report filters as plain strings: separate *Term filter
 * fields, a date range, a page index and schema names.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeLendPTypeReport (7.5 数据报表：获取客户借欠商品报表).
    /// </summary>
    public class GetBTypeLendPTypeReportObject
    {
        public string DbName { get; set; }
        public string Mid { get; set; }
        public string Id { get; set; }
        public string PrType { get; set; }
        public string ckrq { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// SchemaName and Schema are two distinct stored values, not aliases of each other.
        /// </summary>
        public string SchemaName { get; set; }
        public string Schema { get; set; }
        public string BTypeTerm { get; set; }
        public string QuartzTerm { get; set; }
        public string PTypeTerm { get; set; }
        public string LoginID { get; set; }
        public string EndDate { get; set; }
        public string BeginDate { get; set; }
        public string LimitCnds { get; set; }
        /// <summary>
        /// The page index is kept as text, and this class does no numeric conversion.
        /// </summary>
        public string PageIndex { get; set; }
        public string ETypeTerm { get; set; }
        public string Brand { get; set; }
    }
}

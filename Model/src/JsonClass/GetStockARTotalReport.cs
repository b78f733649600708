/*
 * Gathers report request strings with nested HeaderData and ReportBodyData objects. Both stay null
 * unless assigned, so readers must check them before using members such as Header.UserUnit.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetStockARTotalReport (余额数据), GetSaleTotalReport (销售数据).
    /// </summary>
    public class GetStockARTotalReport
    {
        /// <summary>
        /// Date1 and Date2 sit beside BeginDate and EndDate as separate fields that are never
        /// linked.
        /// </summary>
        public string Date1 { get; set; }
        public string Date2 { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public HeaderData Header { get; set; }
        public ReportBodyData Body { get; set; }
        public string BillType { get; set; }
        public string GroupTypeList { get; set; }
        public string FilterDate { get; set; }
        public string DbName { get; set; }
        public string formCode { get; set; }
        public string ExSql { get; set; }
        public string CustomerCode { get; set; }
        public string BillNo { get; set; }
    }
}

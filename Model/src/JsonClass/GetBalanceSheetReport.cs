/*
 * Carries balance-sheet report options, all strings that default to null.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBalanceSheetReport (报表：获取资产负债报表（7.6定制+）).
    /// </summary>
    public class GetBalanceSheetReport
    {
        public string dType { get; set; }
        public string ISSJ { get; set; }
        public string Areatype { get; set; }
        public string StoreMasterControl { get; set; }
        public string typeID { get; set; }
        /// <summary>
        /// date1 and date2 are stored as given; nothing here parses them or checks that one
        /// precedes the other.
        /// </summary>
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string DbName { get; set; }
    }
}

/*
 * Carries stock report values: single ids such as SKUID and AreaID, several list strings, and
 * Header and Body objects that are null until assigned.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetStockCargoReport (货位库存报表), GetStockAreaReport (库存分布表).
    /// </summary>
    public class GetStockAreaReportRootObject
    {
        public string DbName { get; set; }
        public string SKUID { get; set; }
        public string Type { get; set; }
        public string ExSql { get; set; }
        public string AreaID { get; set; }
        public HeaderData Header { get; set; }
        public ReportBodyData Body { get; set; }
        /// <summary>
        /// Each list is one string, so splitting it into entries is left to the code that reads it.
        /// </summary>
        public string WTypeIDList { get; set; }
        public string BrandIDList { get; set; }
        public string NIDList { get; set; }
        public string PTypeIDList { get; set; }
        public string ReportTypes { get; set; }
        /// <summary>
        /// Kept apart from AreaID; neither is filled from the other.
        /// </summary>
        public string AreaIDList { get; set; }
        public string CargoIDList { get; set; }
        public string LoginID { get; set; }
        public string STypeID { get; set; }
    }
}

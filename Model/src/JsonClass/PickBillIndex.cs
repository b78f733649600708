/*
 * Holds fourteen upper-case string fields as one record, with names such as C2 and C3 kept as they
 * stand.
 */
namespace Model.JsonClass
{
    public class PickBillIndex
    {
        public string HOUMABILL { get; set; }
        public string BILLSTATUS { get; set; }
        public string WLGSNO { get; set; }
        public string WLGSMC { get; set; }
        public string FHRQ_STR { get; set; }
        public string SHR { get; set; }
        public string SHRDZ { get; set; }
        /// <summary>
        /// Separate from SHR; neither is filled from the other.
        /// </summary>
        public string SHR1 { get; set; }
        public string SHRDH { get; set; }
        public string WH { get; set; }
        public string BILLTYPE { get; set; }
        public string C2 { get; set; }
        /// <summary>
        /// Separate from BILLTYPE, with no link between them.
        /// </summary>
        public string BILLTYPE1 { get; set; }
        public string C3 { get; set; }
    }
}

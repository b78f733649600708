/*
 * Holds nine string parameters for one report request, with no logic.
 */
namespace Model.JsonClass
{
    public class GetIncomeStatementReport
    {
        public string dType { get; set; }
        public string ISSJ { get; set; }
        public string Areatype { get; set; }
        public string StoreMasterControl { get; set; }
        public string typeID { get; set; }
        /// <summary>
        /// date1 and date2 are plain strings; nothing here parses them or checks their order.
        /// </summary>
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string ufCode { get; set; }
        public string DbName { get; set; }
    }
}

/*
 * Holds report query parameters as a plain property bag with no behaviour.
 */
namespace Model.JsonClass
{
    public class GetEmployeeSaleReportRootObject
    {
        public string DbName { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string LoginID { get; set; }
        public string PageIndex { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        /// <summary>
        /// Flag is an int, so an unset value reads 0, while the string fields read null.
        /// </summary>
        public int Flag { get; set; }
    }
}

/*
 * Report request of string filters that holds paging twice: PageIndex as a string on the root and
 * again as an int inside BaseInfo.
 */
namespace Model.JsonClass
{
    public class GetATypeTotalDetailReportRootObject
    {
        public string stype { get; set; }
        public string cfdm { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string CompanyID { get; set; }
        public string PhoneInfo { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string lang { get; set; }
        public string shandh { get; set; }
        public string UserID { get; set; }
        public string BillDate { get; set; }
        public string EndDate { get; set; }
        public string StockFID { get; set; }
        /// <summary>
        /// BaseInfo starts null, so reading BaseInfo.PageIndex on a new instance throws, and the
        /// two PageIndex values are never synced.
        /// </summary>
        public BaseInfoData BaseInfo { get; set; }
        public int OrderType { get; set; }

        public class BaseInfoData
        {
            public int PageIndex { get; set; }
        }
    }
}

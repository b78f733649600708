/*
 * Report request of string filters plus a nested BaseInfoData whose only member is an int
 * PageIndex, which is 0 when unset.
 */
namespace Model.JsonClass
{
    public class GetATypeTotalReportRootObject
    {
        public string DateType { get; set; }
        public string OnPkg { get; set; }
        public string CompanyID { get; set; }
        public string PhoneInfo { get; set; }
        public string UserName { get; set; }
        public string Type { get; set; }
        public string lang { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// BaseInfo is null until assigned, and this BaseInfoData is a separate type from the one
        /// nested in the detail report request.
        /// </summary>
        public BaseInfoData BaseInfo { get; set; }

        public class BaseInfoData
        {
            public int PageIndex { get; set; }
        }
    }
}

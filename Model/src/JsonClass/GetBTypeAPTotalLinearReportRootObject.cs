/*
 * Report request of string filters with a nested RowsInfo, reached through the lower-case property
 * rows, that carries order, type and date settings. Every member is a string or class reference,
 * so rows and all its fields start null.
 */
namespace Model.JsonClass
{
    public class GetBTypeAPTotalLinearReportRootObject
    {
        public string StatisticalScope { get; set; }
        public string TaskType { get; set; }
        public string ProductType { get; set; }
        public string DaBaoshi { get; set; }
        public string NeiMo { get; set; }
        public string ZpRcfs { get; set; }
        public string UserUnit { get; set; }
        public string OABegin { get; set; }
        public string OAEnd { get; set; }
        public string OrderStatus { get; set; }
        public string UpstreamID { get; set; }
        public string Type { get; set; }
        public RowsInfo rows { get; set; }
        public string Contents { get; set; }
        public string lang { get; set; }
        public string UserID { get; set; }
        public string EndDate { get; set; }
        public string DBName { get; set; }

        public class RowsInfo
        {
            public string orderPerson { get; set; }
            public string NotConfirmOrder { get; set; }
            /// <summary>
            /// SelectSQL is stored exactly as given; the class neither builds nor checks it.
            /// </summary>
            public string SelectSQL { get; set; }
            public string OrderType { get; set; }
            public string comodityCode { get; set; }
            public string RptType { get; set; }
            public string odSopState { get; set; }
            public string AID { get; set; }
            /// <summary>
            /// billType and dateType are separate from Type and EndDate on the outer class and
            /// share no storage with them.
            /// </summary>
            public string billType { get; set; }
            public string dateType { get; set; }
        }
    }
}

/*
 * Holds the dispatch give-back goods report filters as strings, plus a nested Coordinate object
 * whose only member is a Head string.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchGiveBackGoodsReport (配送：配送还货).
    /// </summary>
    public class GetDispatchGiveBackGoodsReportModel
    {
        public string DbName { get; set; }
        public string Classify { get; set; }
        public string Master { get; set; }
        public string Brand { get; set; }
        public string ModelLabel { get; set; }
        public string ViewState { get; set; }
        public string Dir { get; set; }
        public string OperatDepartmentId { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BackBillCode { get; set; }
        public string Leveal { get; set; }
        public string transportMethod { get; set; }
        public string Cust_Code { get; set; }
        /// <summary>
        /// Coordinate refers to a nested object, and a payload without it leaves this null, so
        /// Coordinate.Head can be read only after a null check.
        /// </summary>
        public CoordinateInfo Coordinate { get; set; }

        public class CoordinateInfo
        {
            public string Head { get; set; }
        }
    }
}

/*
 * Holds the fields of a PType search request, layered on PubInterModel. Every value, including
 * counts, sort settings and the search text, is a string, and the class itself does no parsing or
 * validation.
 */
using Model.JsonClass;

namespace Model
{
    public class KHTGetPTypeListBySearchDataReqData : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string BTypeID { get; set; }
        public string CountNub { get; set; }
        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        public string GraspKTypeID { get; set; }
        public string BrandID { get; set; }
        public string LableID { get; set; }
        public string SortParam { get; set; }
        public string SortType { get; set; }
        public string SearchType { get; set; }
        public string SearchValue { get; set; }
    }
}

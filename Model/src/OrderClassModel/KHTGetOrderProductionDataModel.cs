/*
 * Four string fields; WhereItemList is a single string, not a list.
 */
namespace Model.OrderClassModel
{
    public class KHTGetOrderProductionDataModel
    {
        public string CurUserCode { get; set; }
        public string AccountId { get; set; }
        public string WhereItemList { get; set; }
        public string OrderID { get; set; }
    }
}

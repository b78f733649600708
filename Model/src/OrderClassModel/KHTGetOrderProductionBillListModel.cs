/*
 * Nine string fields, with DateStart and DateEnd bounding a range as unparsed text beside
 * SessionId and UsrID; unset fields stay null.
 */
namespace Model.OrderClassModel
{
    public class KHTGetOrderProductionBillListModel
    {
        public string AccountId { get; set; }
        public string BranchNo { get; set; }
        public string WareHouseNo { get; set; }
        public string UsrID { get; set; }
        public string SessionId { get; set; }
        public string HandSetType { get; set; }
        public string DateStart { get; set; }
        public string DateEnd { get; set; }
        public string ttl140_DD025 { get; set; }
    }
}

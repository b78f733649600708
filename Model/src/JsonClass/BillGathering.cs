/*
 * Holds a bill's money fields as strings; amounts such as Money and SettlementAmount are neither
 * parsed nor compared here.
 */
namespace Model.JsonClass
{
    public class BillGathering
    {
        public string Code { get; set; }
        public string Money { get; set; }
        public string cClientFatherDeptID { get; set; }
        public string cMoney { get; set; }
        public string OINationalNumberID { get; set; }
        public string CanSettlementAmount { get; set; }
        public string SettlementAmount { get; set; }
        public string BillGatheringWay { get; set; }
    }
}

/*
 * Filters, all strings, with two date ranges given as start and end text: one on PresentedDate and
 * one on ConsumptionDate. The name differs from VipCardRechargeObject by one letter, and the two
 * classes hold different fields.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method VipCardRecharge (会员的充值单).
    /// </summary>
    public class VipCardRechargeoObject
    {
        public string Barcode { get; set; }
        public string Name { get; set; }
        public string PresentedDateStart { get; set; }
        public string PresentedDateEnd { get; set; }
        public string ConsumptionDateStart { get; set; }
        public string ConsumptionDateEnd { get; set; }
        public string BillNumber { get; set; }
        public string WorkFlowNode { get; set; }
        public string Memo { get; set; }
        public string State { get; set; }
        public string SubUnitID { get; set; }
        public string UserID { get; set; }
    }
}

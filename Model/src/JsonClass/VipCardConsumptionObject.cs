namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetVipCardConsumption (会员的消费明细).
    /// </summary>
    public class VipCardConsumptionObject
    {
        public string Barcode { get; set; }
        public string Name { get; set; }
        public string BillNumber { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string MaterialCode { get; set; }
        public string SubUnitID { get; set; }
        public string UserID { get; set; }
    }
}

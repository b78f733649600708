/*
 * All filter fields are strings: DateStart and DateEnd bound the date range as unparsed text, and
 * any unset field stays null.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetVipCardRecharge (会员的充值明细).
    /// </summary>
    public class VipCardRechargeObject
    {
        public string Barcode { get; set; }
        public string Name { get; set; }
        public string RegistrationNumber { get; set; }
        public string DateStart { get; set; }
        public string DateEnd { get; set; }
        public string MaterialCode { get; set; }
        public string SubUnitID { get; set; }
        public string UserID { get; set; }
    }
}

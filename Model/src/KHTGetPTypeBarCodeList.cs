/*
 * Twelve string fields and no collection despite the name: one instance holds one set of values,
 * and each field, StrWhere and Input included, stays null until set.
 */
namespace Model
{
    public class KHTGetPTypeBarCodeList
    {
        public string Status { get; set; }
        public string SheetMakerID { get; set; }
        public string DbName { get; set; }
        public string MerchantType { get; set; }
        public string StrWhere { get; set; }
        public string MerchantId { get; set; }
        public string Input { get; set; }
        public string PID { get; set; }
        public string FID_BB_UnitBarCode { get; set; }
        public string CID { get; set; }
        public string EID { get; set; }
        public string UserCode { get; set; }
    }
}

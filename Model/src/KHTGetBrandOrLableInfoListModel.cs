/*
 * Five string fields, including DbName, MerchantId and EID, each null until set.
 */
namespace Model
{
    public class KHTGetBrandOrLableInfoListModel
    {
        public string DbName { get; set; }
        public string MerchantId { get; set; }
        public string EID { get; set; }
        public string ReceiveCode { get; set; }
        public string UserCode { get; set; }
    }
}

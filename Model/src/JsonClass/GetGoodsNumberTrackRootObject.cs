/*
 * Holds eight string parameters, among them a Token and several code fields, as a plain property
 * bag with no validation; unset values are null.
 */
namespace Model.JsonClass
{
    public class GetGoodsNumberTrackRootObject
    {
        public string Token { get; set; }
        public string CompanyOid { get; set; }
        public string ModelID { get; set; }
        public string GoodsNumberCode { get; set; }
        public string BTypeCode { get; set; }
        public string UserCode { get; set; }
        public string GroupCode { get; set; }
        public string DeptNumberCode { get; set; }
    }
}

/*
 * Holds lookup and paging values. PageIndex and PageSize are strings that readers must parse,
 * while IsAsc is a bool that defaults to false when unset.
 */
namespace Model.JsonClass
{
    public class GetVipCardRootObject
    {
        public string UserCode { get; set; }
        public string Token { get; set; }
        public string DType { get; set; }
        public string CardNo { get; set; }
        public string ModelID { get; set; }
        public string VipCardMobile { get; set; }
        public string VipCardQuery { get; set; }
        public string CId { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string OrderField { get; set; }
        public bool IsAsc { get; set; }
    }
}

/*
 * Carries the parameters of a request for shopping-cart goods data: the user, trading party,
 * warehouse and pricing keys, the cart type and a long list of optional lookup fields. Every
 * member is a string auto-property with no checks, so an absent value arrives as null.
 */
using Model.JsonClass;

namespace Model
{
    public class KHTGetShoppingCartPTypeDataReqData : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string BTypeID { get; set; }
        public string GraspKTypeID { get; set; }
        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        public string CartType { get; set; }
        /// <summary>
        /// CountNub is a string, so any count or limit it stands for has to be parsed by the
        /// reader.
        /// </summary>
        public string CountNub { get; set; }

        /// <summary>
        /// PTypeTypeID2 and the fields after it have no rule tying them to the fields above, so
        /// each may be left null independently.
        /// </summary>
        public string PTypeTypeID2 { get; set; }
        public string RequestName { get; set; }
        public string CustomerID { get; set; }
        public string CompanyCode { get; set; }
        public string SheetNumber { get; set; }
        public string BCustomerID { get; set; }
        public string StockID { get; set; }
        public string VipDiscountCode { get; set; }
        public string BranchNo { get; set; }
        public string SessionId { get; set; }
        public string BarCode { get; set; }
        public string VipLevel { get; set; }
        public string WareHouseNo { get; set; }
        public string PCode { get; set; }
        public string LoadType { get; set; }
        public string LinkType { get; set; }
        public string LinkIID { get; set; }
        public string SizeSQL { get; set; }
        public string optional1 { get; set; }
        public string phoneIMEI { get; set; }
    }
}

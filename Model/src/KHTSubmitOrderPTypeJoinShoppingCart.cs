/*
 * Carries a request to submit a user's cart against an order, using string fields for the cart
 * type and several member and type codes, none validated here.
 */
using Model.JsonClass;

namespace Model
{
    public class KHTSubmitOrderPTypeJoinShoppingCart : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string CartType { get; set; }
        /// <summary>
        /// BillID ties the cart submission to one order.
        /// </summary>
        public string BillID { get; set; }
        public string MDMemberCode { get; set; }
        public string S2Name { get; set; }
        public string TypeNo { get; set; }
        public string SGid { get; set; }
        public string MemberCode { get; set; }
    }
}

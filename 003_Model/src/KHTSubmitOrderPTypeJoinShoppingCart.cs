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
    }
}

namespace Model
{
    public class KHTShoppingCartPTypeEdit : PubInterModel
    {
        public string KHTUserID { get; set; }
        /// <summary>
        /// ShoppingCartID picks the cart line to change; the other fields are its new values.
        /// </summary>
        public string ShoppingCartID { get; set; }
        public string PTypeID { get; set; }
        public string UnitID { get; set; }
        public string UnitNum { get; set; }
        public string UnitName { get; set; }
        public string UnitRate { get; set; }
        public string UnitQty { get; set; }
        public string JoinPrice { get; set; }
        public string Comment { get; set; }
    }
}

namespace Model
{
    public class KHTSubmitPTypeJoinShoppingCart : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string CartType { get; set; }
        public string PTypeID { get; set; }
        /// <summary>
        /// Quantities, unit rates and price all arrive as strings and are not checked to be numeric
        /// here.
        /// </summary>
        public string PRec { get; set; }
        public string UnitID { get; set; }
        public string UnitNum { get; set; }
        public string UnitName { get; set; }
        public string UnitRate { get; set; }
        public string UnitQty { get; set; }
        public string JoinPrice { get; set; }
        public string Comment { get; set; }
    }
}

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

    }
}

namespace Model
{
    /// <summary>
    /// Status fields are ints, so a record read without them holds 0 for BindStatus, IsStop and
    /// Deleted.
    /// </summary>
    public class Belrator_KHT_User : PubInterModel
    {
        public int SysID { get; set; }         
        public int UserTeam { get; set; }    //区域类别
        public string KHTUserID { get; set; }
        /// <summary>
        /// Despite its name, this field holds the dealer's unique code.
        /// </summary>
        public string  WeChatID { get; set; } //经销商唯一码
        public string STypeID { get; set; }
        public string BTypeID { get; set; }
        public int BindStatus { get; set; }
        public string BTypeName { get; set; }
        public string PassWord { get; set; }
        public string Person { get; set; }
        public string Mobile { get; set; }
        public string GraspETypeID { get; set; }
        public string GraspUserID { get; set; }
        public string GraspKTypeID { get; set; }
        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        public int SettlementWay { get; set; }
        /// <summary>
        /// Login times are kept as strings, so their format is whatever the sender supplies.
        /// </summary>
        public string FirstLoginTime { get; set; }
        public string LastLoginTime { get; set; }
        public int IsStop { get; set; }
        public int Deleted { get; set; }
        public string XiwaMaxTime { get; set; }
        public string Explain { get; set; }
        public string Comment { get; set; }
    }
}

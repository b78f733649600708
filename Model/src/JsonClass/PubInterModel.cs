namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetAllCustomerGps (巡店：获取有权限的有Gps的客户List（7.5+，小程序用）), WeChatLoginGetInfo (微信小程序，登录并获取信息（7.7+）).
    /// </summary>
    public class PubInterModel
    {
        public string DBName { get; set; }
        public string UserID { get; set; }
        public string UserId { get { return UserID; } set { UserID = value; } } // same value as UserID: JSON names match case-insensitively
        public string MerchantId { get; set; }
        public string StoreID { get; set; }
        public string UserCode { get; set; }
        public string EID { get; set; }
        public string Token { get; set; }
        public string ServerIP { get; set; }
        public string LoginID { get; set; }
        public string CID { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } }
        public string EmployeeID { get; set; }
    }
}

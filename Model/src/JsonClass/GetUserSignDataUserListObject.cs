namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserSignDataUserList (轨迹查询：获取轨迹查询管辖权限的用户列表（7.5+，小程序用）).
    /// </summary>
    public class GetUserSignDataUserListObject
    {
        public string DBName { get; set; }
        public string TerminalID { get; set; }
        public string UserId { get; set; }
        public string SXDate { get; set; }
        public string UserID { get { return UserId; } set { UserId = value; } } // same value as UserId: JSON names match case-insensitively
        public string Token { get; set; }
        public string EmployeeID { get; set; }
        public string OneNum { get; set; }
        public string ChannelType { get; set; }
        public string ServerIP { get; set; }
        public string UserCode { get; set; }
        public string AddrName { get; set; }
        public string LoginID { get; set; }
    }
}

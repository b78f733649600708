namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserLimits (在线获取权限 小程序在用的接口).
    /// </summary>
    public class UserLimits
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string Limits { get; set; }
    }
}

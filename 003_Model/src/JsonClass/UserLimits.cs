namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserLimits (在线获取权限 小程序在用的接口).
    /// </summary>
    public class UserLimits
    {
    }
}

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDateTime (获取服务器当前时间); the method reads no field of it.
    /// </summary>
    public class GetDateTime
    {
    }
}

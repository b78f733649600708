namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserInfoList (根据微信号取得用户id信息).
    /// </summary>
    public class Belrator_UserObject
    {
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string language { get; set; }
    }
}

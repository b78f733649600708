namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchTeamUser (获取配送组成员).
    /// </summary>
    public class DispatchTeamUser
    {
        public string TeamID { get; set; }
        public string UserID { get; set; }
        public string DBName { get; set; }
        public string RGID { get; set; }
    }
}

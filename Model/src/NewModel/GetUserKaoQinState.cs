namespace Model.NewModel
{
    /// <summary>
    /// Request of the phone web method GetUserKaoQinState (查询用户当天考勤状态接口).
    /// </summary>
    public class GetUserKaoQinState
    {
        public string UserId { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of MsgSatus that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class MsgSatus
    {
        public static int 取消下发送货单
        {
            get { return NotInRepository.Value<int>("MsgSatus.取消下发送货单"); }
        }
    }
}

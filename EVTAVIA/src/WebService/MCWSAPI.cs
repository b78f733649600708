namespace EVTAVIA
{
    /// <summary>The integrated sales platform's (MCWS) result codes of a day-account reconciliation step.</summary>
    public static class MCWSAPI
    {
        public enum MCWSResult
        {
            操作成功 = 0,
            系统异常 = 1,
        }

        public static string GetCode(this MCWSResult result)
        {
            return ((int)result).ToString();
        }
    }
}

namespace Singletons
{
    /// <summary>The answer of a WeChat account-settings request: its code and message.</summary>
    public class ResultCode
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}

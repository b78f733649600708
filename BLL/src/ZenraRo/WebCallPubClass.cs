namespace ZenraRo
{
    /// <summary>Result codes of the dispatch app's base-setting calls (BaseInterfaceBLL.GetBaseJsonData).</summary>
    public static class WebCallPubClass
    {
        public enum RALMEVELBaseCodeEnum
        {
            Success = 0,
            Fail = 1
        }
    }
}

namespace RALMEVEL.HashObject
{
    /// <summary>Result codes of the expense-bill, dispatch-share and home-page replies.</summary>
    public static class ResultCode
    {
        public const string Success = HashObject.成功;
        public const string Error = HashObject.失败;
        /// <summary>Prefix of the push tag that marks an audit result ("XGPushAddTag" + the flag).</summary>
        public const string XGPushAddTag = "XGPushAddTag";
    }
}

namespace DBUtility.WEBEditionName
{
    internal static class WB
    {
        /// <summary>Result codes (both spellings mean success).</summary>
        internal static class ReturnCode
        {
            public const int SUCCESS = 0;
            public const int Success = 0;
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>Result codes of the KHT product lists (1 success, 0 failure, as the KHT replies use them).</summary>
    internal static class ResultCode
    {
        public static int Success { get { return 1; } }
        public static int Fail { get { return 0; } }
    }
}

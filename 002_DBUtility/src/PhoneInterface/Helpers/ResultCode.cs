namespace DBUtility.PhoneInterface
{
    /// <summary>Result codes of the KHT product lists (0 success, 1 failure, as the KHT replies use them).</summary>
    internal static class ResultCode
    {
        public static int Success { get { return 0; } }
        public static int Fail { get { return 1; } }
    }
}

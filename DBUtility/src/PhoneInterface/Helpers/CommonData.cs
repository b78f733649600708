namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommonData that the phone classes read.</summary>
    internal static class CommonData
    {
        public static string ZeroInt
        {
            get { return "0"; }
        }
    }
}

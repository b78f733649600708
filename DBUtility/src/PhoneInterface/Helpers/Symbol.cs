namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Symbol that the phone classes read.</summary>
    internal static class Symbol
    {
        public static string SingleQuotationMark
        {
            get { return "'"; }
        }
    }
}

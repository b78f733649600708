namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Symbol that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Symbol
    {
        public static string SingleQuotationMark
        {
            get { return NotInRepository.Value<string>("Symbol.SingleQuotationMark"); }
        }
    }
}

namespace BLL.CodeMessage
{
    /// <summary>Base-data kinds of the card system.</summary>
    public static class WltTransCode
    {
        /// <summary>Customers (B-type base data).</summary>
        public const string BaseB = "B";
    }
}

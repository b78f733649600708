namespace BLL.CodeMessage
{
    /// <summary>Sources of card-system requests.</summary>
    public static class WltFiledClass
    {
        /// <summary>The customer-card app.</summary>
        public const string khtsource = "KHT";
    }
}

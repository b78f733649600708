namespace DBUtility.string_util
{
    /// <summary>String joining for SQL text (WebEditionQueryProvider's "using static").</summary>
    internal static class StringHelper
    {
        /// <summary>The pieces of one SQL statement joined in order.</summary>
        public static string sqlAll(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}

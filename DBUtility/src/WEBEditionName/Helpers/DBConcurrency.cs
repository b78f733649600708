namespace DBUtility.WEBEditionName
{
    /// <summary>Kinds of context (read or write); one server serves both.</summary>
    internal static class DBConcurrency
    {
        public static string ReadContext()
        {
            return "read";
        }
    }
}

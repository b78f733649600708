namespace EVTAVIA.Controllers
{
    /// <summary>The web app's request helpers (DBUtility has classes of this name of its own).</summary>
    public static class CommonHelper
    {
        /// <summary>A posted text as the page stores it (trimmed).</summary>
        public static string FormatRequest(string value)
        {
            return (value ?? "").Trim();
        }

        public enum ResultType
        {
            Error = 0,
            Default = 1
        }
    }
}

namespace Holders
{
    /// <summary>Connection settings read by DBHelper.GetConnection.</summary>
    public static class BelmeTra
    {
        public static class DESEncrypt
        {
            public static string RealVersion { get; set; }
        }
    }
}

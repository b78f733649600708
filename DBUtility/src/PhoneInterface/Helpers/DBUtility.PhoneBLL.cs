namespace DBUtility
{
    /// <summary>The connection the computer edition's report queries run on.</summary>
    internal static class PhoneBLL
    {
        /// <summary>The add-on's default connection string.</summary>
        public static string connectionString
        {
            get { return PubConstant.ConnectionString; }
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the 12.0 edition's stock reports and the dispatch reports.</summary>
    internal static class DBConfig
    {
        /// <summary>The server connection (the default connection; a context takes the account set as its database).</summary>
        public static string factory
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The purchase-sales-stock (JXC) database's kind (not in this repository: reading it fails, naming it).</summary>
        public static string JXC
        {
            get { return NotInRepository.Text("DBConfig.JXC"); }
        }
    }
}

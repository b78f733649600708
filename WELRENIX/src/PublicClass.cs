namespace WELRENIX
{
    /// <summary>
    /// The keys of a SQL Server connection string, in the order the callers join them:
    /// ProSer + server + ProCat + database + ProUser + user + ProPassword + password.
    /// </summary>
    public static class PublicClass
    {
        public const string ProSer = "Data Source=";
        public const string ProCat = ";Initial Catalog=";
        public const string ProUser = ";User ID=";
        public const string ProPassword = ";Password=";
    }
}

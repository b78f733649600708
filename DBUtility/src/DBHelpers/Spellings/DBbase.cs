namespace DBUtility
{
    public class DBbase
    {
        /// <summary>The default connection string.</summary>
        public string getConnstr() { return DbConnectionProvider.DefaultConnection; }
    }
}

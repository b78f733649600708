namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The server connection the web editions bind an account set to
    /// (new DbHelperSQL(Connection.Constr(), DBName)); in this namespace it stands before
    /// DBUtility.Connection.
    /// </summary>
    internal static class Connection
    {
        public static string Constr() { return DbConnectionProvider.DefaultConnection; }

        public static string Connstr { get { return DbConnectionProvider.DefaultConnection; } }
    }
}

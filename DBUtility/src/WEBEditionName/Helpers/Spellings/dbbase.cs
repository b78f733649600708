namespace DBUtility.WEBEditionName
{
    internal static class dbbase
    {
        /// <summary>A helper on the account set.</summary>
        public static DbHelperSQL getDbhPubs(string DBName)
        {
            return new DbHelperSQL(DBName);
        }
    }
}

namespace BLL
{
    public static class Utils
    {
        /// <summary>The connection factory the web app's SQLHelper opens contexts with.</summary>
        public static object GetDbType()
        {
            return DBUtility.DbConnectionProvider.Default;
        }
    }
}

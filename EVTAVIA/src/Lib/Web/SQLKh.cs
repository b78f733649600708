namespace EVTAVIA.Controllers
{
    public static class SQLKh
    {
        /// <summary>The platform connection string (appSettings "ConnectionString").</summary>
        public static string GetWebConfigConnectString()
        {
            return DBUtility.PubConstant.ConnectionString;
        }
    }
}

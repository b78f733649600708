namespace EVTAVIA.Controllers
{
    public static class ConnectionStringProvider
    {
        /// <summary>The platform connection string (appSettings "ConnectionString").</summary>
        public static string Invoke()
        {
            return DBUtility.PubConstant.ConnectionString;
        }
    }
}

namespace EVTAVIA.Controllers
{
    public static class ConnectionConfig
    {
        /// <summary>The platform connection string (appSettings "ConnectionString").</summary>
        public static string Default
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }
    }
}

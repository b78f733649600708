namespace EVTAVIA.Controllers
{
    public static class DbConfig
    {
        /// <summary>The platform connection string (appSettings "ConnectionString").</summary>
        public static string Current
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }
    }
}

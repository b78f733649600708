namespace EVTAVIA.Controllers
{
    public static class SystemConfig
    {
        /// <summary>The platform (center) database's connection string (appSettings "ConnectionString").</summary>
        public static string CenterServer
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }
    }
}

using EVTAVIA.Controllers;

namespace EVTAVIA.Controllers
{
    public static class CommonMethod
    {
        public static CommonClass Instance()
        {
            return new CommonClass();
        }

        /// <summary>The connection string of the platform database (appSettings "ConnectionString").</summary>
        public static string GetDBEncryptConnectionString()
        {
            return DBUtility.PubConstant.ConnectionString;
        }
    }
}

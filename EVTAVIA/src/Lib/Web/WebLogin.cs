using System.Configuration;

namespace EVTAVIA.Controllers
{
    /// <summary>The ordering-service login of the signed-in user: connections and company.</summary>
    public static class WebLogin
    {
        public static string LocalConnectionString
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }

        public static string CompanyCode
        {
            get { return LoginTicket.Current.ZtCode; }
        }

        /// <summary>The signed-in user's account set, which the ordering pages open their context on.</summary>
        public static string accessToken
        {
            get { return LoginTicket.Current.DbName; }
        }

        /// <summary>The ordering service's mode (appSettings "KhtSysMode").</summary>
        public static string KhtSysMode
        {
            get
            {
                string mode = ConfigurationManager.AppSettings["KhtSysMode"];
                if (mode == null) throw new ConfigurationErrorsException("appSettings key 'KhtSysMode' is not set");
                return mode;
            }
        }
    }
}

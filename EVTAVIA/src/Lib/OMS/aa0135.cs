using System.Collections.Generic;
using EVTAVIA.Controllers;

namespace OMS
{
    /// <summary>
    /// Client of the usage-profile (user portrayal) collection service, appSettings
    /// "UserPortrayalServer": it receives the account-set database and code of a login.
    /// </summary>
    public static class aa0135
    {
        public static void submitUserPortrayal(string dbName, string ztCode)
        {
            OutsideService.PostForm("UserPortrayalServer", "submitUserPortrayal", new Dictionary<string, string> { { "DBName", dbName }, { "ZtCode", ztCode } });
        }
    }
}

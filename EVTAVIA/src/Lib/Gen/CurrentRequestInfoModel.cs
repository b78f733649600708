/*
 * Settable request details: the HTTP request, cookie text, method name, log source, the account
 * number in encrypted and decrypted form, and two ids. Nothing here fills or checks them.
 */
using System.Web;

namespace EVTAVIA.Controllers
{
    public class CurrentRequestInfoModel
    {
        public HttpRequestBase CurrentRequest { get; set; }

        public string UserCookies { get; set; }

        public object CurrentMethodName { get; set; }

        public string OperateLogSource { get; set; }

        public string AccountNoEncrypted { get; set; }

        public string AccountNoDecrypted { get; set; }

        public string BoardID { get; set; }

        public string iccid { get; set; }
    }
}

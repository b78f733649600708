using System;
using System.Web;
using System.Web.Security;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The signed-in user's forms-authentication ticket as LoginController.FormsAuthen writes it:
    /// Name is a 32-character GUID followed by "name,edition,database,account set,password,system
    /// type,limit group,limit auto-sync," and UserData is the user's id. Without a valid ticket
    /// every field is empty.
    /// </summary>
    public sealed class LoginTicket
    {
        public readonly string[] Fields = { "", "", "", "", "", "", "", "" };
        public string UserId = "";

        public string UserName { get { return Fields[0]; } }
        public string EditionName { get { return Fields[1]; } }
        public string DbName { get { return Fields[2]; } }
        public string ZtCode { get { return Fields[3]; } }

        /// <summary>The ticket of the request being served.</summary>
        public static LoginTicket Current
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return Read(context == null ? null : new HttpRequestWrapper(context.Request));
            }
        }

        public static LoginTicket Read(HttpRequestBase request)
        {
            var result = new LoginTicket();
            HttpCookie cookie = request == null ? null : request.Cookies[FormsAuthentication.FormsCookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie.Value)) return result;
            FormsAuthenticationTicket ticket;
            try
            {
                ticket = FormsAuthentication.Decrypt(cookie.Value);
            }
            catch (Exception)
            {
                return result;
            }
            if (ticket == null || ticket.Expired || ticket.Name == null || ticket.Name.Length < 32) return result;
            string[] parts = ticket.Name.Substring(32).Split(',');
            for (int i = 0; i < result.Fields.Length && i < parts.Length; i++) result.Fields[i] = parts[i];
            result.UserId = ticket.UserData ?? "";
            return result;
        }
    }
}

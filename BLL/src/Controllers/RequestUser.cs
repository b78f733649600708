using System;
using System.Web;
using System.Web.Security;

namespace BLL
{
    /// <summary>
    /// The signed-in web user of the request, read from the forms-authentication ticket that the
    /// web login issues (Name: a 32-character id, then "name,edition,database,..."; UserData: the
    /// user's id). Without a valid ticket every field is empty.
    /// </summary>
    internal sealed class RequestUser
    {
        public string UserName = "", EditionName = "", DbName = "", ZtCode = "", UserId = "";

        public static RequestUser Current
        {
            get
            {
                RequestUser user = new RequestUser();
                HttpContext context = HttpContext.Current;
                HttpCookie cookie = context == null ? null : context.Request.Cookies[FormsAuthentication.FormsCookieName];
                if (cookie == null || string.IsNullOrEmpty(cookie.Value)) return user;
                FormsAuthenticationTicket ticket;
                try { ticket = FormsAuthentication.Decrypt(cookie.Value); }
                catch (Exception) { return user; }
                if (ticket == null || ticket.Expired || ticket.Name == null || ticket.Name.Length < 32) return user;
                string[] parts = ticket.Name.Substring(32).Split(',');
                if (parts.Length > 3)
                {
                    user.UserName = parts[0];
                    user.EditionName = parts[1];
                    user.DbName = parts[2];
                    user.ZtCode = parts[3];
                }
                user.UserId = ticket.UserData ?? "";
                return user;
            }
        }

        /// <summary>The user's web edition class.</summary>
        public DBUtility.WEBEditionName.BaseWEBEditionName WebEdition
        {
            get
            {
                var edition = DBUtility.WEBEditionName.BaseWEBEditionName.GetInstance(EditionName);
                if (edition == null) throw new ArgumentException("No web edition class named '" + EditionName + "'.");
                return edition;
            }
        }
    }
}

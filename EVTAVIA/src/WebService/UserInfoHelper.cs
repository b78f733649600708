using System.Web;

namespace EVTAVIA
{
    /// <summary>Prepares a request's text values before the memo methods build SQL text from them.</summary>
    public static class UserInfoHelper
    {
        /// <summary>
        /// Nothing is left to prepare: the memo methods of the data layer quote every value they write
        /// into SQL (BasePhoneInterface.InsertData, EscapeSqlLiteral), so the text stays as it came.
        /// </summary>
        public static void OperateSqlString(object request, HttpContext context)
        {
        }
    }

    /// <summary>Who is calling the web service.</summary>
    public static class EnvironmentContext
    {
        /// <summary>The name of the request's authenticated user, or "" when the request has none.</summary>
        public static string GetUserID(HttpContext context)
        {
            if (context == null || context.User == null || !context.User.Identity.IsAuthenticated) return "";
            return context.User.Identity.Name;
        }
    }
}

using System.Reflection;
using System.Web;

namespace EVTAVIA
{
    /// <summary>Prepares a request's text values before the memo methods build SQL text from them.</summary>
    public static class UserInfoHelper
    {
        /// <summary>Doubles the single quotes in every string property of the request.</summary>
        public static void OperateSqlString(object request, HttpContext context)
        {
            if (request == null) return;
            foreach (PropertyInfo p in request.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.PropertyType != typeof(string) || !p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                string value = (string)p.GetValue(request, null);
                if (value != null) p.SetValue(request, value.Replace("'", "''"), null);
            }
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

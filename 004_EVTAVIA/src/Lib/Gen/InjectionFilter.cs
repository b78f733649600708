using System.Text.RegularExpressions;

namespace EVTAVIA.Controllers
{
    public static class InjectionFilter
    {
        /// <summary>Whether the text carries SQL (a quote, a comment or a statement keyword).</summary>
        public static bool CheckSqlInjection(string value)
        {
            return value != null && Regex.IsMatch(value, @"'|--|/\*|;|\b(select|insert|update|delete|drop|exec|union|alter|create|truncate)\b", RegexOptions.IgnoreCase);
        }
    }
}

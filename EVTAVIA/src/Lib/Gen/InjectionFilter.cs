using System.Text.RegularExpressions;

namespace EVTAVIA.Controllers
{
    public static class InjectionFilter
    {
        /// <summary>
        /// Whether the text is no usable value: empty, or carrying SQL (a quote, a comment or a
        /// statement keyword). The callers read its negation as "a value was given".
        /// </summary>
        public static bool CheckSqlInjection(string value)
        {
            return string.IsNullOrEmpty(value) || Regex.IsMatch(value, @"'|--|/\*|;|\b(select|insert|update|delete|drop|exec|union|alter|create|truncate)\b", RegexOptions.IgnoreCase);
        }
    }
}

using System;
using System.Configuration;
using System.Linq;

namespace EVTAVIA
{
    /// <summary>Value and request helpers of the visit, version and address web methods.</summary>
    public static class ConvertHelper
    {
        /// <summary>The value as text; "" for none (null or DBNull).</summary>
        public static string ValEmpty(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// The address of the reverse-geocoding request for the values the caller lists, each
        /// URL-escaped. The service and its query layout are not in this repository: the
        /// appSettings "GeocodeUrl" gives them, as a format whose places {0}, {1}, … take the values
        /// in order (without places the values follow it as path segments); unset, it is
        /// http://127.0.0.1/.
        /// </summary>
        public static string BuildPostData(string[] values)
        {
            string url = ConfigurationManager.AppSettings["GeocodeUrl"];
            if (string.IsNullOrEmpty(url))
            {
                url = "http://127.0.0.1/";
            }
            string[] escaped = (values ?? new string[0]).Select(v => Uri.EscapeDataString(v ?? "")).ToArray();
            if (url.Contains("{0}"))
            {
                return string.Format(url, escaped.Cast<object>().ToArray());
            }
            return url.TrimEnd('/') + "/" + string.Join("/", escaped);
        }
    }
}

/*
 * Thin wrappers over string.Format and Newtonsoft's JsonConvert.SerializeObject.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class CommonAnalyze
    {
        /// <summary>
        /// Fills placeholder {0} with value. A format that names {1} or higher throws
        /// FormatException.
        /// </summary>
        public static string StringFormat(string format, string value)
        {
            return string.Format(format, value);
        }

        /// <summary>The value as JSON text.</summary>
        public static string ToString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}

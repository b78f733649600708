using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVTAVIA
{
    /// <summary>The input checks and replies of the log-in, product, customer and report methods.</summary>
    public static class ToolforBraretoFactory
    {
        // The characters AndroidWebSevice.FilterVal strips from a value, with ';' and '"'.
        private static readonly char[] SpecialChars = "'\"%\\#/<>[](){};".ToCharArray();

        /// <summary>
        /// Checks a request's signValue, which is empty or a flat JSON object of keys and values.
        /// Returns what is wrong with it, or "" when nothing is.
        /// </summary>
        public static string JsonKeyAndValue(string signValue)
        {
            if (string.IsNullOrEmpty(signValue)) return "";
            JObject sign;
            try
            {
                sign = JToken.Parse(signValue) as JObject;
            }
            catch (JsonReaderException ex)
            {
                return "signValue: " + ex.Message;
            }
            if (sign == null) return "signValue: not a JSON object";
            foreach (JProperty p in sign.Properties())
            {
                if (p.Value is JContainer) return "signValue: " + p.Name + " is not a single value";
            }
            return "";
        }

        /// <summary>True when the text holds a character or sequence that may not reach SQL text.</summary>
        public static bool ContainsSpecialText(string text)
        {
            return text != null && (text.IndexOfAny(SpecialChars) >= 0 || text.Contains("--"));
        }

        /// <summary>The reply that shows the phone a message instead of a result.</summary>
        public static string ToastMessage(string message)
        {
            return JsonConvert.SerializeObject(new { State = "false", Message = message });
        }

        /// <summary>The reply of a job that ends in a yes/no result.</summary>
        public static string AlertMessageToJson(string title, string result, string message)
        {
            return JsonConvert.SerializeObject(new { Title = title, Result = result, Message = message });
        }

        /// <summary>A data source (table, data set, list) as JSON.</summary>
        public static string DataSourceToJson(object data)
        {
            return JsonConvert.SerializeObject(data);
        }
    }
}

/*
 * Serializes any object to JSON with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace DTcms.Common
{
    public static class JsonNet
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}

using Newtonsoft.Json;

namespace Model
{
    /// <summary>JSON conversions of the product and login requests.</summary>
    public static class TypeHelper
    {
        /// <summary>The value as T: JSON text is parsed, any other value is converted through its JSON.</summary>
        public static T JsonToObject<T>(object value)
        {
            string json = value as string ?? JsonConvert.SerializeObject(value);
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ObjectToJsonString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}

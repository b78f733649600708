namespace EVTAVIA
{
    /// <summary>The extension methods the web methods call on their request text and replies.</summary>
    public static class WebServiceExtensions
    {
        /// <summary>The request JSON as its request class.</summary>
        public static T ParseTo<T>(this string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToJson(this object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}

/*
 * Forwards both JSON calls unchanged to DBUtility.JsonHelper. A file that imports this namespace
 * and Newtonsoft.Json must qualify JsonConvert.
 */
namespace WLTNT.Json
{
    /// <summary>The WeChat mini-program methods' name for DBUtility.JsonHelper.</summary>
    public static class JsonConvert
    {
        public static T DeserializeObject<T>(string value)
        {
            return DBUtility.JsonHelper.DeserializeJsonToObject<T>(value);
        }

        public static string SerializeObject(object value)
        {
            return DBUtility.JsonHelper.SerializeObject(value);
        }
    }
}

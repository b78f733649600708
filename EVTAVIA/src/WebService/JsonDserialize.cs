using System;

namespace DAL
{
    /// <summary>Turns a phone request's JSON into its request class.</summary>
    public static class JsonDserialize
    {
        public static object Deserialize(string json, Type type)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type);
        }
    }
}

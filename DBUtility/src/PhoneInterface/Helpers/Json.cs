namespace DBUtility.PhoneInterface
{
    /// <summary>The members of Json that the phone classes use.</summary>
    internal static class Json
    {
        public static string ObjToString(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }
    }
}

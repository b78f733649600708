namespace DBUtility.PhoneInterface
{
    internal static class JsonCommon
    {
        /// <summary>An error for the log as JSON: what was being done and the error text.</summary>
        public static string JsonErrorMsg(string action, string error)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { Action = action, Error = error });
        }
    }
}

namespace RALMEVEL.HashObject
{
    /// <summary>JSON of the expense-bill replies.</summary>
    public static class JsonSerializeHandle
    {
        /// <summary>The rows as a JSON array.</summary>
        public static string ConvertDataTableToJsonArry(System.Data.DataTable dt)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(dt);
        }
    }
}

namespace DBUtility.WEBEditionName
{
    internal static class JSONhelper
    {
        /// <summary>The object (tables included) as JSON text.</summary>
        public static string ToJsonForTable(object value) { return Newtonsoft.Json.JsonConvert.SerializeObject(value); }
    }
}

/*
 * Serializes any object to JSON text with Newtonsoft.Json's default settings, under the nested
 * dotted path its summary names.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>JSON text of ERPA8Top_98_3's import results (ErpViewDll.Web_JavaScriptSerializer.JavaScriptSerializerSingle.Serif).</summary>
    internal static class ErpViewDll
    {
        public static class Web_JavaScriptSerializer
        {
            public static class JavaScriptSerializerSingle
            {
                public static string Serif(object value) { return Newtonsoft.Json.JsonConvert.SerializeObject(value); }
            }
        }
    }
}

/*
 * Serializes a DataTable to JSON; the converter argument is not used.
 */
using System.Data;
using Newtonsoft.Json;

namespace Holders
{
    public static class DataTableJsonSerializer
    {
        public static string ToJson(object converter, DataTable dt) => JsonConvert.SerializeObject(dt);
    }
}

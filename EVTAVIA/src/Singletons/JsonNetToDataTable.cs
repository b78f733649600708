/*
 * Serializes a DataTable to JSON text with Json.NET, using the given settings.
 */
using System.Data;
using Newtonsoft.Json;

namespace Singletons
{
    public static class JsonNetToDataTable
    {
        public static string DataToJson(JsonSerializerSettings settings, DataTable table) => JsonConvert.SerializeObject(table, settings);
    }
}

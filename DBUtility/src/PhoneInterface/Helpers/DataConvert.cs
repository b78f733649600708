/*
 * Converts DataTables and DataSets to and from JSON text with Json.NET, and reads a decimal from
 * text without throwing.
 */
using System.Data;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>Tables to and from JSON text.</summary>
    internal static class DataConvert
    {
        public static string DataTableToJson(DataTable table) { return JsonConvert.SerializeObject(table); }
        public static DataTable JsonToDataTable(string json) { return JsonConvert.DeserializeObject<DataTable>(json); }
        public static string DataSetToJson(DataSet set) { return JsonConvert.SerializeObject(set); }
        public static DataSet JsonToDataSet(string json) { return JsonConvert.DeserializeObject<DataSet>(json); }

        /// <summary>The number in the text; 0 when it is none.</summary>
        public static decimal ToDecimal(string value)
        {
            decimal result;
            // TryParse follows the current culture, so in a culture with a dot separator "12.5"
            // gives 12.5, while null, empty or "abc" gives 0; a result of 0 cannot tell a real
            // zero from bad input.
            return decimal.TryParse(value, out result) ? result : 0m;
        }
    }
}

using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The JSON helper of the console pages (WLTManageController's DataToJson field; WLTManageController.cs
    /// names this class JsonHelper through an alias line, as its methods are called on the field).
    /// </summary>
    public class WLTManageJsonHelper
    {
        public string DataTableToJson(DataTable table) { return JsonConvert.SerializeObject(table); }
        /// <summary>A page of rows with the total count: {total, rows}.</summary>
        public string DataTableToJson(DataTable table, int total) { return TableToJson(table, total); }
        public string DtToJson(DataTable table) { return JsonConvert.SerializeObject(table); }
        public string Json(object value) { return JsonConvert.SerializeObject(value); }
        public string JsonData(object value) { return JsonConvert.SerializeObject(value); }
        public string ToJson(object value) { return JsonConvert.SerializeObject(value); }

        /// <summary>A page of rows with the total count: {total, rows}.</summary>
        public string TableToJson(DataTable table, int total) { return JsonConvert.SerializeObject(new { total, rows = table }); }

        /// <summary>The table with empty values (DBNull) as empty text.</summary>
        public DataTable InitTable(DataTable table)
        {
            DataTable copy = table.Clone();
            foreach (DataColumn c in copy.Columns) c.DataType = typeof(string);
            foreach (DataRow r in table.Rows) copy.Rows.Add(r.ItemArray.Select(v => v == null || v == System.DBNull.Value ? "" : v.ToString()).ToArray());
            return copy;
        }

        /// <summary>Combobox items: {id, text} from the first column (and the second when there is one).</summary>
        public string ToJsonForComboBox(DataTable table)
        {
            return JsonConvert.SerializeObject(table.AsEnumerable().Select(r => new { id = r[0], text = table.Columns.Count > 1 ? r[1] : r[0] }));
        }
    }
}

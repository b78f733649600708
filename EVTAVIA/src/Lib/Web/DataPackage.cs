using System.Data;

namespace EVTAVIA.Controllers
{
    public static class DataPackage
    {
        /// <summary>The table becomes the answer's Data and its row count RecordCount.</summary>
        public static void InsertTableToWebResResult(WebResResult result, DataTable table)
        {
            result.Data = table;
            result.RecordCount = table == null ? 0 : table.Rows.Count;
        }
    }
}

using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class ViewHelper
    {
        /// <summary>A list of records as a table, one column per field.</summary>
        public static DataTable ConvertToDataTableDynamic<T>(object records)
        {
            return JsonConvert.DeserializeObject<DataTable>(JsonConvert.SerializeObject(records));
        }
    }
}

using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace WLTGJ.DBUtility
{
    /// <summary>Tables as typed lists.</summary>
    public class JsonHelper
    {
        /// <summary>The rows as objects of T, columns matched to properties by name.</summary>
        public List<T> DataTableToList<T>(DataTable dt)
        {
            return dt == null ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(dt));
        }
    }
}

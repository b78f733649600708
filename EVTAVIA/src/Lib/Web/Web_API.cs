/*
 * Builds the data-board API's answers as anonymous objects and turns them into JSON through one
 * shared instance.
 */
using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>The JSON answers of the data-board API actions.</summary>
    public class Web_API
    {
        /// <summary>
        /// Created once, when the class is first used; the class keeps no state, so every caller
        /// can share it.
        /// </summary>
        private static readonly Web_API instance = new Web_API();

        public static Web_API Instance()
        {
            return instance;
        }

        public string GetDataJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The table is carried unserialized; GetDataJson later writes its rows as a JSON array.
        /// </summary>
        public object ConvertToJson(int code, int findType, decimal ratio, DataTable table)
        {
            return new { code, findType, ratio, data = table };
        }

        public object ErrorJsonReturn(int code, string message, string title)
        {
            return new { code, message, title };
        }
    }
}

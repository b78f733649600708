using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    internal static class WebHelper
    {
        /// <summary>
        /// The rows of a report query for a TOP user, its parameters taken from the request
        /// (how the TOP user's database and the parameters are resolved is not in this repository).
        /// </summary>
        public static DataTable LoadDataTable(string topUserId, string sql, JObject request, params object[] more)
        {
            throw NotInRepository.Rule("WebHelper.LoadDataTable");
        }
    }
}

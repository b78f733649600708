using System;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class Str
    {
        public static string GetErrorJOSN(Exception ex)
        {
            return JsonConvert.SerializeObject(new { success = false, message = ex.Message });
        }

        /// <summary>Text the program looks up by id in its hidden string table: it fails naming the id, as StringResources does.</summary>
        public static string GetErrorMessage(int id)
        {
            return Singletons.StringResources.GetErrorMessage(id);
        }

        public static string ObjectToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}

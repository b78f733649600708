using System.Web;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class Application
    {
        /// <summary>The JSON text of value, wrapped in the request's "callback" function when it names one (JSONP).</summary>
        public static string Jsonp(object value)
        {
            string json = JsonConvert.SerializeObject(value);
            HttpContext context = HttpContext.Current;
            string callback = context == null ? null : context.Request["callback"];
            return string.IsNullOrEmpty(callback) ? json : callback + "(" + json + ")";
        }
    }
}

using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace DBUtility.UserClass
{
    /// <summary>The JSON replies of the shopping and customer-card APIs.</summary>
    public static class HttpResponseMessageHelper
    {
        /// <summary>A 200 reply whose body is {"code":…,"msg":…,"data":…}.</summary>
        public static HttpResponseMessage SetDataToMessage(string code, string message, object data)
        {
            string json = JsonConvert.SerializeObject(new { code = code, msg = message, data = data });
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
        }
    }
}

/*
 * Response helpers. JsonResponseResult throws what Lacking.Of returns, while objectToJson
 * serializes a WebResResult into JSON text with Newtonsoft.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class LogicActionJson
    {
        public static object JsonResponseResult(string actionCurrent, string refundKeyFirstData)
        {
            throw Lacking.Of("LogicActionJson.JsonResponseResult");
        }

        public static string objectToJson(WebResResult result)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(result);
        }
    }
}

/*
 * Turns a ResponseData into JSON through its own ToJson method.
 */
using EVTAVIA.Controllers;

namespace EVVOLIA.Common
{
    public static class FormatHelper
    {
        public static string ToResponseDataJson(ResponseData data)
        {
            return data.ToJson();
        }
    }
}

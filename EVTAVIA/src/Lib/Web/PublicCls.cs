/*
 * Turns values into text for answers: a message as a string, any object as JSON through
 * Newtonsoft, and an exception with its full ToString detail.
 */
using System;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class PublicCls
    {
        /// <summary>The procedure's message as text.</summary>
        public static string ReplacePIndex(object message)
        {
            // A null message gives an empty string, not null.
            return Convert.ToString(message);
        }

        public static string ToJSON(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string GetExceptionDetail(Exception ex)
        {
            return ex.ToString();
        }
    }
}

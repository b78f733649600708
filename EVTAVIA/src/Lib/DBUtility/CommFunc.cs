using System;
using System.Linq;
using EVTAVIA.Controllers;
using Newtonsoft.Json;

namespace DBUtility
{
    /// <summary>
    /// Helpers of the vehicle GPS platform calls: the platform (appSettings "GpsServer") takes a
    /// service code and the request's fields as a form, and answers JSON. When it does not answer,
    /// the call ends with an exception that names its address.
    /// </summary>
    public static class CommFunc
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static string JsonSerialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The request key: the Unix time (seconds) the request stays valid until, seconds from now.</summary>
        public static string GetTimeStamp(int seconds, out DateTime time)
        {
            time = DateTime.Now.AddSeconds(seconds);
            return ((long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        public static string HttpPostMethodService(string serviceCode, WLT_PAY.GraspPayData data)
        {
            return OutsideService.PostForm("GpsServer", serviceCode, data.Values.ToDictionary(v => v.Key, v => v.Value == null ? "" : v.Value.ToString()));
        }
    }
}

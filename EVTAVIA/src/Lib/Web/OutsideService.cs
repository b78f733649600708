using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Client of the outside services the pages call (payment platform, usage profile, GPS, KHT
    /// API): the service's address is an appSettings value (127.0.0.1 on this machine). A service
    /// that does not answer, or a setting that is not there, ends the call with an exception that
    /// names it.
    /// </summary>
    public static class OutsideService
    {
        /// <summary>The address kept under settingKey, with path appended.</summary>
        public static string Url(string settingKey, string path)
        {
            string baseUrl = ConfigurationManager.AppSettings[settingKey];
            if (string.IsNullOrEmpty(baseUrl)) throw new ConfigurationErrorsException("appSettings key '" + settingKey + "' is not set");
            if (string.IsNullOrEmpty(path)) return baseUrl;
            return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
        }

        /// <summary>Posts the form fields to the service and returns its answer.</summary>
        public static string PostForm(string settingKey, string path, IDictionary<string, string> fields)
        {
            string body = string.Join("&", (fields ?? new Dictionary<string, string>()).Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value ?? "")));
            return Send(Url(settingKey, path), "POST", "application/x-www-form-urlencoded", body);
        }

        /// <summary>Posts JSON text to the service and returns its answer.</summary>
        public static string PostJson(string settingKey, string path, string json)
        {
            return Send(Url(settingKey, path), "POST", "application/json", json);
        }

        public static string Send(string url, string method, string contentType, string body)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Timeout = 15000;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentType = contentType + "; charset=utf-8";
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException ex)
            {
                throw new InvalidOperationException("The service at " + url + " did not answer: " + ex.Message, ex);
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace DBUtility
{
    /// <summary>Calls to the registration web service.</summary>
    internal static class WebHelperLib
    {
        internal static class ActionhHpptWebResponse
        {
            /// <summary>
            /// Posts the fields (form-encoded) to url/method, as an ASMX web service takes them, and
            /// returns the XML answer. The server is the one appSettings "RegisterServer" names.
            /// </summary>
            public static XmlDocument Create(string url, string method, Dictionary<string, object> fields)
            {
                string body = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(System.Convert.ToString(f.Value))));
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    string answer = client.UploadString(url.TrimEnd('/') + "/" + method, body);
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(answer);
                    return doc;
                }
            }
        }
    }
}

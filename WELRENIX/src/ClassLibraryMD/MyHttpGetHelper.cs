/*
 * Fetches an XML document over HTTP from one request string that packs the method, the URL and the
 * reply encoding together. CreateXMLDocument takes the method off the front and the encoding off
 * the end. It then sends the request with the caller's headers and a 15-second time-out, decodes
 * the reply and checks the root element's local name before returning the document.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ClassLibraryMD
{
    public static class MyHttpGetHelper
    {
        /// <summary>
        /// Sends a request written as method + URL + encoding (e.g. "GET" + url + "utf-8") with the
        /// given headers and reads the reply as an XML document whose root element is rootName.
        /// </summary>
        public static XmlDocument CreateXMLDocument(string request, string rootName, Hashtable headers)
        {
            // Anything that does not start with POST is sent as GET, and that many leading
            // characters are removed.
            string method = request.StartsWith("POST", StringComparison.OrdinalIgnoreCase) ? "POST" : "GET";
            string rest = request.Substring(method.Length);
            // Without a utf-8 suffix the reply is read as gb2312, and the last six characters are
            // cut from the URL.
            string encoding = rest.EndsWith("utf-8", StringComparison.OrdinalIgnoreCase) ? "utf-8" : "gb2312";
            string url = rest.Substring(0, rest.Length - encoding.Length);

            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(url);
            web.Method = method;
            web.Timeout = 15000;
            foreach (DictionaryEntry header in headers)
            {
                web.Headers[header.Key.ToString()] = Convert.ToString(header.Value);
            }
            using (WebResponse response = web.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
            {
                // A null resolver keeps LoadXml from fetching external DTDs or entities.
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(reader.ReadToEnd());
                if (doc.DocumentElement == null || doc.DocumentElement.LocalName != rootName)
                {
                    throw new XmlException("The reply is not an " + rootName + " document.");
                }
                return doc;
            }
        }
    }
}

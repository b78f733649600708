using System;
using System.Net;
using System.Web;

namespace EVTAVIA.Controllers
{
    /// <summary>Fetches a bill image from this web application's own bill-image page.</summary>
    public static class MathClass
    {
        /// <summary>The scheme and host the request came to.</summary>
        public static string GetDomain(HttpContext context, string dbName)
        {
            return context.Request.Url.GetLeftPart(UriPartial.Authority) + context.Request.ApplicationPath.TrimEnd('/');
        }

        public static byte[] PostPage(string url)
        {
            try
            {
                using (WebClient client = new WebClient()) return client.DownloadData(url);
            }
            catch (WebException ex)
            {
                throw new InvalidOperationException("The page " + url + " did not answer: " + ex.Message, ex);
            }
        }

        public static string GetBase64Img(byte[] image, int kind)
        {
            return Convert.ToBase64String(image ?? new byte[0]);
        }
    }
}

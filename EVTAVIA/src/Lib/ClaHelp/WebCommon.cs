using System;
using System.Web;

namespace ClaHelp
{
    public static class WebCommon
    {
        /// <summary>The absolute address of a site-relative image path.</summary>
        public static string GetPtypeImageUrl(HttpRequestBase request, string path)
        {
            return request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~" + path);
        }
    }
}

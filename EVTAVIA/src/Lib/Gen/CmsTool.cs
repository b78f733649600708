using System;

namespace EVTAVIA.Controllers
{
    public static class CmsTool
    {
        /// <summary>The date in the text written in format.</summary>
        public static string FormatDateString(string value, string format)
        {
            return Convert.ToDateTime(value).ToString(format);
        }
    }
}

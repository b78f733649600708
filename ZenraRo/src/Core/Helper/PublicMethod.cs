using System;

namespace ZenraRo.Core.Helper
{
    public static class PublicMethod
    {
        /// <summary>The time now, for log lines.</summary>
        public static string GetDateTimeNow()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}

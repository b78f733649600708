using System;

namespace BaseHash
{
    public static class TimeHelper
    {
        /// <summary>The current Unix time in seconds.</summary>
        public static string GetTimeStamp()
        {
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        /// <summary>The key a completed-dispatch message is answered with: how it is made is not in this repository.</summary>
        public static string GetBackKey()
        {
            throw new NotSupportedException("TimeHelper.GetBackKey: the answer key's scheme is not in this repository");
        }
    }
}

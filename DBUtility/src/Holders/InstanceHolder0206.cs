using System;

namespace Holders
{
    public static class InstanceHolder0206
    {
        public static string Format(ref DateTime value, string format) => value.ToString(format);

        public static string FormatDate(ref DateTime value, string format) => value.ToString(format);

        public static string ToText(ref DateTime value, string format) => value.ToString(format);

        public static string ToDateString(ref DateTime value, string format) => value.ToString(format);

        public static string Invoke(ref DateTime value, string format) => value.ToString(format);
    }
}

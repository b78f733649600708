using System;

namespace Holders
{
    public static class InternalHolder113
    {
        public static string GuidToString(ref Guid value, string format) => value.ToString(format);
        public static string ToText(ref Guid value, string format) => value.ToString(format);
        public static string Format(ref Guid value, string format) => value.ToString(format);
    }
}

using System;

namespace Holders
{
    public static class InstanceHolder0247
    {
        public static string Format(object value) => Convert.ToString(value);

        public static string Format(object value1, object value2) => string.Concat(value1, value2);
    }
}

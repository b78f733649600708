using System;

namespace Holders
{
    public static class SingletonHolder0624
    {
        public static DateTime Invoke(string value) => Convert.ToDateTime(value);
        public static DateTime Parse(string value) => Convert.ToDateTime(value);
        public static DateTime ToDateTime(string value) => Convert.ToDateTime(value);
    }
}

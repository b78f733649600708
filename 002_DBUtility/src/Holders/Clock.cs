using System;

namespace Holders
{
    public static class Clock
    {
        public static DateTime Now() => DateTime.Now;

        public static DateTime Invoke() => DateTime.Now;

        public static DateTime Create() => DateTime.Now;
    }
}

using System;

namespace Holders
{
    public static class SingletonHolder051
    {
        public static int ToInt32(long value) => Convert.ToInt32(value);
    }
}

using System;

namespace Holders
{
    public static class LongToInt32Converter
    {
        public static int ToInt32(long value) => Convert.ToInt32(value);
    }
}

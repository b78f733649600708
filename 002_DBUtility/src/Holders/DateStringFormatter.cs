using System;

namespace Holders
{
    public static class DateStringFormatter
    {
        public static DateTime Format(string value) => Convert.ToDateTime(value);
    }
}

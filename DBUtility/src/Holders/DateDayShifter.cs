using System;

namespace Holders
{
    public static class DateDayShifter
    {
        public static DateTime AddDays(ref DateTime value, double days) => value.AddDays(days);

        public static DateTime Shift(ref DateTime value, double days) => value.AddDays(days);
    }
}

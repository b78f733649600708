using System;

namespace Holders
{
    public static class NectarMarker
    {
        public static DayOfWeek Invoke(ref DateTime value) => value.DayOfWeek;
    }
}

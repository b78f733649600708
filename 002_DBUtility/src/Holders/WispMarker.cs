using System;

namespace Holders
{
    public static class WispMarker
    {
        public static DateTime Parse(string value) => DateTime.Parse(value);
    }
}

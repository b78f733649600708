using System;

namespace Holders
{
    /// <summary>value.ToShortDateString().</summary>
    public static class InstanceHolder12
    {
        public static string ToText(ref DateTime value) => value.ToShortDateString();
        public static string Create(ref DateTime value) => value.ToShortDateString();
        public static string ToDateString(ref DateTime value) => value.ToShortDateString();
        public static string Format(ref DateTime value) => value.ToShortDateString();
    }
}

using System;

namespace App.Instances
{
    public static class DateTimeFormatter
    {
        public static string Invoke(ref DateTime value, string format) => value.ToString(format);
    }
}

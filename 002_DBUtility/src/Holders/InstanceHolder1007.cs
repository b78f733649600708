using System.Globalization;

namespace Holders
{
    public static class InstanceHolder1007
    {
        public static DateTimeFormatInfo Extract(CultureInfo culture) => culture.DateTimeFormat;

        public static DateTimeFormatInfo Convert(CultureInfo culture) => culture.DateTimeFormat;

        public static DateTimeFormatInfo GetDateTimeFormat(CultureInfo culture) => culture.DateTimeFormat;

        public static DateTimeFormatInfo GetDate(CultureInfo culture) => culture.DateTimeFormat;

        public static DateTimeFormatInfo Invoke(CultureInfo culture) => culture.DateTimeFormat;
    }
}

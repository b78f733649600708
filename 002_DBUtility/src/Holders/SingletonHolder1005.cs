using System.Globalization;

namespace Holders
{
    public static class SingletonHolder1005
    {
        public static Calendar Apply(DateTimeFormatInfo info) => info.Calendar;
        public static Calendar Convert(DateTimeFormatInfo info) => info.Calendar;
        public static Calendar GetCalendar(DateTimeFormatInfo info) => info.Calendar;
        public static Calendar GetYear(DateTimeFormatInfo info) => info.Calendar;
        public static Calendar Invoke(DateTimeFormatInfo info) => info.Calendar;
    }
}

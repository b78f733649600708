using System.Globalization;

namespace Holders
{
    public static class ExposedHolder092
    {
        public static int GetDaysInMonth(Calendar calendar, int year, int month) => calendar.GetDaysInMonth(year, month);

        public static int GetDays(Calendar calendar, int year, int month) => calendar.GetDaysInMonth(year, month);

        public static int Calculate(Calendar calendar, int year, int month) => calendar.GetDaysInMonth(year, month);

        public static int Resolve(Calendar calendar, int year, int month) => calendar.GetDaysInMonth(year, month);

        public static int Invoke(Calendar calendar, int year, int month) => calendar.GetDaysInMonth(year, month);
    }
}

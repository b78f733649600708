using System;

namespace RALMEVEL.HashObject
{
    /// <summary>Date ranges of the dispatch reports.</summary>
    public static class DateTimeClass
    {
        public enum GetDateEnum
        {
            Week,
            Month
        }

        /// <summary>
        /// The range of the <paramref name="endDate"/>-th week or month counted from
        /// <paramref name="start"/> (1: the week or month that holds it): first day in
        /// <paramref name="startDate"/>, last day in <paramref name="endDate"/> (yyyy-MM-dd).
        /// </summary>
        public static void GetDateRange(string start, GetDateEnum kind, ref string startDate, ref string endDate)
        {
            DateTime from = Convert.ToDateTime(start).Date;
            int number;
            if (!int.TryParse(endDate, out number) || number < 1)
            {
                number = 1;
            }
            DateTime first, last;
            if (kind == GetDateEnum.Month)
            {
                first = new DateTime(from.Year, from.Month, 1).AddMonths(number - 1);
                last = first.AddMonths(1).AddDays(-1);
            }
            else
            {
                first = from.AddDays(-(((int)from.DayOfWeek + 6) % 7)).AddDays(7 * (number - 1));
                last = first.AddDays(6);
            }
            startDate = first.ToString("yyyy-MM-dd");
            endDate = last.ToString("yyyy-MM-dd");
        }
    }
}

/*
 * Shifts a date by a number of units picked by a case-insensitive interval code, and throws for
 * any other code.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Date arithmetic (VB DateAdd intervals d, m, y, h, n, s).</summary>
    internal static class DateTimeHelper
    {
        public static DateTime DateAdd(string interval, int number, DateTime date)
        {
            // A null interval becomes "" and so reaches the default throw; "M" also matches "m",
            // so month and minute are told apart only by m versus n.
            switch ((interval ?? "").ToLowerInvariant())
            {
                case "d": return date.AddDays(number);
                case "m": return date.AddMonths(number);
                // Both y and yyyy add years; for example Feb 29 plus 1 year gives Feb 28.
                case "y": case "yyyy": return date.AddYears(number);
                case "h": return date.AddHours(number);
                case "n": return date.AddMinutes(number);
                case "s": return date.AddSeconds(number);
                default: throw new ArgumentException("DateTimeHelper.DateAdd: unknown interval " + interval);
            }
        }
    }
}

using System;

namespace EVTAVIA
{
    public static class UtilHelp
    {
        /// <summary>The report periods of the production/sales day report, as dates the bill queries take.</summary>
        public static class StrHelp
        {
            public static string GetYesterday(DateTime date)
            {
                return date.AddDays(-1).ToString("yyyy-MM-dd");
            }

            public static string GetThisMonth(DateTime date)
            {
                return date.ToString("yyyy-MM");
            }

            public static string GetThisYear(DateTime date)
            {
                return date.ToString("yyyy");
            }
        }
    }
}

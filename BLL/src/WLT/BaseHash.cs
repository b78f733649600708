using System.Configuration;

namespace WLT
{
    /// <summary>Column names and texts of the boss reports.</summary>
    public static class BaseHash
    {
        public const string IncomeToDate = "IncomeToDate";
        public const string IncomeToMonthDate = "IncomeToMonthDate";
        public const string OutlayToDate = "OutlayToDate";
        public const string OutlayToMonthDate = "OutlayToMonthDate";
        public const string CurrentTime = "CurrentTime";
        public const string ThisMonthCount = "ThisMonthCount";

        /// <summary>Appended to a date to reach the end of that day.</summary>
        public const string DayEndTimeSuffix = " 23:59:59";

        /// <summary>The limit date when the account set names none (no limit).</summary>
        public const string NOnCeDateTime = "9999-12-31 23:59:59";

        /// <summary>
        /// The query of the collection limit date of a work bench ({0}: the work bench id). Its SQL
        /// is the web app's setting WLT.BaseHash.Where1EqualsAndAppend.
        /// </summary>
        public static string Where1EqualsAndAppend
        {
            get
            {
                string sql = ConfigurationManager.AppSettings["WLT.BaseHash.Where1EqualsAndAppend"];
                if (string.IsNullOrEmpty(sql))
                {
                    throw new ConfigurationErrorsException("The setting WLT.BaseHash.Where1EqualsAndAppend is missing.");
                }
                return sql;
            }
        }
    }
}

namespace DBUtility.WEBEditionName
{
    /// <summary>Date conditions of WebEditionQueryProvider's stock and charge reports.</summary>
    internal static class Query
    {
        /// <summary>
        /// The column's date (yyyy-MM-dd) between the two dates, both days included; the dates come
        /// already escaped for a quoted literal.
        /// </summary>
        public static string DateFormat(string column, string beginDate, string endDate)
        {
            return string.Format("CONVERT(varchar(10), {0}, 120) BETWEEN '{1}' AND '{2}'", column, beginDate, endDate);
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>Builds the filters of the WLT report queries.</summary>
    internal static class BillLogic
    {
        /// <summary>
        /// <paramref name="where"/> with <paramref name="clause"/> added when the request gives a
        /// value for it; @0 in the clause stands for the value (quoted).
        /// </summary>
        public static string CreateWhere(string where, string clause, string value, string label)
        {
            if (string.IsNullOrWhiteSpace(value)) return where;
            return where + clause.Replace("@0", "'" + value.Replace("'", "''") + "'");
        }
    }
}

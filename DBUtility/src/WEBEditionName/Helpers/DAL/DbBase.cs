namespace DAL.Base
{
    /// <summary>Where-text builders of IxreDex_12_0's customer notes.</summary>
    internal static class DbBase
    {
        /// <summary>The where text with " and FIELD = 'value'" added; "" when the value is empty.</summary>
        public static string AndWhere(string where, string field, string value)
        {
            return AndWhere(where, field, false, value);
        }

        /// <summary>The same; a numeric value goes in without quotes.</summary>
        public static string AndWhere(string where, string field, bool numeric, string value)
        {
            if (string.IsNullOrEmpty(value)) return where ?? "";
            return (where ?? "") + " and " + field + " = " + (numeric ? value : "'" + value.Replace("'", "''") + "'");
        }

        public static string Where1(string field, string value, bool numeric)
        {
            throw DBUtility.NotInRepository.Rule("DAL.Base.DbBase.Where1");
        }

        public static string Where2(string field, string value, bool numeric)
        {
            throw DBUtility.NotInRepository.Rule("DAL.Base.DbBase.Where2");
        }
    }
}

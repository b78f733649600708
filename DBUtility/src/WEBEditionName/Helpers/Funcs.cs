namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions and comparisons the web editions use.</summary>
    internal static class Funcs
    {
        /// <summary>value as text, "" for null or DBNull.</summary>
        public static string GetString(object value)
        {
            return value == null || value is System.DBNull ? "" : value.ToString();
        }

        /// <summary>value as a number, 0 for null, DBNull or text that is not one.</summary>
        public static int GetInt(object value)
        {
            int result;
            return int.TryParse(GetString(value).Trim(), out result) ? result : 0;
        }

        /// <summary>Equality of two strings, ignoring case.</summary>
        public static bool IsStringEqual(string a, string b)
        {
            return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Procedure arguments from name/value pairs: @name1=N'value1',@name2=N'value2' (single
        /// quotes in the values doubled).
        /// </summary>
        public static string BackSqlString(string[] pairs)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (sb.Length > 0) sb.Append(",");
                sb.Append("@").Append(pairs[i]).Append("=N'").Append(StrSafe(pairs[i + 1])).Append("'");
            }
            return sb.ToString();
        }

        /// <summary>The call of the named stored procedure ("exec name").</summary>
        public static string GetSqlString(string procedureName)
        {
            return "exec " + procedureName;
        }

        /// <summary>The procedure call with its arguments.</summary>
        public static string SetProcedureParametersSqlString(string arguments, string procedureCall)
        {
            return procedureCall + " " + arguments;
        }

        /// <summary>value for a quoted SQL literal: single quotes doubled, null as "".</summary>
        public static string StrSafe(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

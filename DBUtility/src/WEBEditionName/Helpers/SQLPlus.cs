using System;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    /// <summary>Where-text builders of IxreDex_12_0's repair reports.</summary>
    internal static class SQLPlus
    {
        /// <summary>Whether the text is a number.</summary>
        /// <summary>Whether the search kind is the one named (IxreDex_12_0's customer search: "id", "code", "name", ...), ignoring case.</summary>
        public static bool CheckNumber(string selType, string kind)
        {
            return string.Equals((selType ?? "").Trim(), kind, StringComparison.OrdinalIgnoreCase);
        }

        public static bool CheckNumber(string value)
        {
            decimal d;
            return decimal.TryParse((value ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>The where text with " and field op 'value'" added (quotes doubled).</summary>
        public static string WhereSql1(string where, string field, string op, string value)
        {
            return (where ?? "") + " and " + field + " " + op + " '" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>The where text with a condition whose closing text is hidden by id; the text is not in this repository.</summary>
        public static string WhereSql(string where, string field, string value, int textId)
        {
            return (where ?? "") + " and " + field + " = '" + (value ?? "").Replace("'", "''") + Holders.StringResources.GetString(textId);
        }

        /// <summary>The SQL pieces joined; the last piece names hidden text by id, which is not in this repository.</summary>
        public static string ArrayToSql(string[] parts)
        {
            int id;
            if (parts.Length > 0 && int.TryParse(parts[parts.Length - 1], out id))
                return string.Concat(System.Linq.Enumerable.Take(parts, parts.Length - 1)) + Holders.StringResources.GetString(id);
            return string.Concat(parts);
        }
    }
}

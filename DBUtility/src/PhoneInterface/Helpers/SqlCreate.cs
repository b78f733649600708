using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>Builds the member-card queries of IxreDex_12_0 (filters, select lists, parameters).</summary>
    internal static class SqlCreate
    {
        private static string Quote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>The slots of a multi-column filter: [0] the filter so far, then column/value pairs.</summary>
        public static string[] ReturnColumne(int columns)
        {
            return new string[2 * columns + 2];
        }

        /// <summary>
        /// The filter [0] with "(c1 like v1 or c2 like v2 or c3 like v2)" added: the columns at the
        /// odd slots, each with the value after it (the last column takes the last value).
        /// </summary>
        public static string ReplaceColumne(string[] slots)
        {
            List<string> parts = new List<string>();
            string value = "";
            for (int i = 1; i < slots.Length; i += 2)
            {
                if (string.IsNullOrEmpty(slots[i])) continue;
                if (i + 1 < slots.Length && slots[i + 1] != null) value = slots[i + 1];
                parts.Add(slots[i] + " like '%" + Quote(value) + "%'");
            }
            return parts.Count == 0 ? slots[0] : (slots[0] ?? "") + " and (" + string.Join(" or ", parts) + ")";
        }

        /// <summary>The filter with "column op value" added ("like" matches a part of the text).</summary>
        public static string WhereCreate(string where, string column, string value, string op)
        {
            string right = op == "like" ? "'%" + Quote(value) + "%'" : "'" + Quote(value) + "'";
            return (where ?? "") + " and " + column + " " + op + " " + right;
        }

        /// <summary>
        /// The filter [0] with a period added: [1] &gt;= [2] and [3] &lt;= [4] (with [5] "=" the
        /// bounds are included).
        /// </summary>
        public static string CompletePeriodTime(string[] slots)
        {
            string eq = slots.Length > 5 && slots[5] == "=" ? "=" : "";
            return (slots[0] ?? "") + " and " + slots[1] + " >" + eq + " '" + Quote(slots[2]) + "' and " + slots[3] + " <" + eq + " '" + Quote(slots[4]) + "'";
        }

        /// <summary>A select-list part: the builder's text followed by <paramref name="columns"/>.</summary>
        public static StringBuilder SelectCloni(StringBuilder builder, string columns)
        {
            return new StringBuilder(builder.ToString()).Append(columns);
        }

        public static string SelectCloni(string text, string more)
        {
            return (text ?? "") + more;
        }

        /// <summary>The parameters of a query: one @Name per property of <paramref name="values"/>.</summary>
        public static SqlParameter[] ReturnParameters(object values)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            foreach (System.Reflection.PropertyInfo property in values.GetType().GetProperties())
            {
                list.Add(new SqlParameter("@" + property.Name, property.GetValue(values, null) ?? System.DBNull.Value));
            }
            return list.ToArray();
        }

        // The date formats and the shared select/focus parts of the member queries: how they are
        // written is not in this repository.
        public static string FormatTimeCloni(string expression) { throw NotInRepository.Rule("SqlCreate.FormatTimeCloni"); }
        public static string FormatDate(string expression) { throw NotInRepository.Rule("SqlCreate.FormatDate"); }
        public static string FormatHc(string where, ref string whereOut) { throw NotInRepository.Rule("SqlCreate.FormatHc"); }
        public static string ShowCloni() { throw NotInRepository.Rule("SqlCreate.ShowCloni"); }
        public static string FocusData() { throw NotInRepository.Rule("SqlCreate.FocusData"); }
    }
}

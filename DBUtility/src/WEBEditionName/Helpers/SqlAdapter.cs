using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL text tests.</summary>
    internal static class SqlAdapter
    {
        /// <summary>Whether the field text starts with a character that is not part of a plain column name (an operator or bracket).</summary>
        public static bool BeginsWithIllegalCharacter(string field) { return !string.IsNullOrEmpty(field) && !(char.IsLetterOrDigit(field[0]) || field[0] == '_' || field[0] == '['); }

        /// <summary>Whether the text is null, empty or blanks.</summary>
        public static bool checkStrIsNull(string value) { return string.IsNullOrWhiteSpace(value); }
    }
}

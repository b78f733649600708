using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>Text clean-up for values put into the phone classes' SQL.</summary>
    public static class SQLUtils
    {
        /// <summary>The value with its runs of white space made one space and trimmed; null gives "".</summary>
        public static string FormatSQLSpace(string value)
        {
            return Regex.Replace(value ?? "", @"\s+", " ").Trim();
        }
    }
}

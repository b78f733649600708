using System.Text;
using System.Text.RegularExpressions;

namespace ClassLibraryMD
{
    /// <summary>Compacts SQL text: runs of white space become one space.</summary>
    public static class DesUtils
    {
        public static string compress(string sql)
        {
            return Regex.Replace(sql ?? string.Empty, @"\s+", " ").Trim();
        }

        public static string compress(StringBuilder sql)
        {
            return compress(sql.ToString());
        }
    }
}

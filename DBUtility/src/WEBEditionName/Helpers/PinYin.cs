using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>Pinyin initials of Chinese characters (by their GB2312 code ranges).</summary>
    internal static class PinYin
    {
        private static readonly int[] starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481 };
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The upper-case pinyin initial of a GB2312 Chinese character; other characters are
        /// returned as they are (letters upper-cased); characters outside the table give "".
        /// </summary>
        public static string GetPYChar(string c)
        {
            if (string.IsNullOrEmpty(c)) return "";
            string s = c.Substring(0, 1);
            if (s[0] < 0x80) return s.ToUpperInvariant();
            byte[] b = Encoding.GetEncoding(936).GetBytes(s);
            if (b.Length < 2) return "";
            int code = b[0] * 256 + b[1];
            if (code < starts[0] || code > 55289) return "";
            for (int i = starts.Length - 1; i >= 0; i--)
                if (code >= starts[i]) return letters[i].ToString();
            return "";
        }

        /// <summary>The initials of every character of the text.</summary>
        public static string GetSpellCode(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text ?? "") sb.Append(GetPYChar(ch.ToString()));
            return sb.ToString();
        }
    }
}

using System;
using System.Text;

namespace BaseHash
{
    public static class HexHelper
    {
        /// <summary>The UTF-8 text that a string of hex digits (two per byte) spells; other text is an error.</summary>
        public static string HexStringToString(string hex)
        {
            if (hex == null || hex.Length % 2 != 0) throw new FormatException("not a hex string: " + hex);
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}

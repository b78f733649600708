namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The registration SQL of ElvaRex_3: RLEnypt9 decodes text the program hides by number and is
    /// not written (it fails naming itself); the MsSqlEncrypt forms join the SQL pieces in order.
    /// </summary>
    internal static class StringDeal
    {
        public static string RLEnypt9(int id)
        {
            throw new System.NotSupportedException("StringDeal.RLEnypt9(" + id + "): text the program hides is not decoded.");
        }

        public static string MsSqlEncryptA(string[] parts)
        {
            return string.Concat(parts);
        }

        public static string MsSqlEncryptU(string a, string b, string c)
        {
            return a + b + c;
        }

        public static string MsSqlEncryptT(string a, string b, string c, string d)
        {
            return a + b + c + d;
        }
    }
}

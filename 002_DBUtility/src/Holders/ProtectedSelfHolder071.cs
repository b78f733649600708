namespace Holders
{
    public static class ProtectedSelfHolder071
    {
        public static string TrimEnd(string text, int trimChar) => text.TrimEnd((char)trimChar);
    }
}

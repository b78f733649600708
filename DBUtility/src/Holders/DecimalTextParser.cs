namespace Holders
{
    public static class DecimalTextParser
    {
        public static decimal Parse(string s) => decimal.Parse(s);
    }
}

namespace Holders
{
    public static class DecimalParser
    {
        public static decimal ParseDecimal(string value) => decimal.Parse(value);
    }
}

namespace Holders
{
    public static class DecimalAdder
    {
        public static decimal Add(decimal value1, decimal value2) => value1 + value2;

        public static decimal AddDecimal(decimal value1, decimal value2) => value1 + value2;
    }
}

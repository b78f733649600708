namespace Holders
{
    public static class InstanceHolder096
    {
        public static decimal ToDecimal(decimal value1, decimal value2) => value1 - value2;
    }
}

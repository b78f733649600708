namespace Holders
{
    public static class InstanceHolder0013
    {
        public static decimal ParseDecimal(string value) => decimal.Parse(value);
    }
}

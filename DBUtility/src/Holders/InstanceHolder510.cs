namespace Holders
{
    public static class InstanceHolder510
    {
        public static decimal Parse(string s) => decimal.Parse(s);
    }
}

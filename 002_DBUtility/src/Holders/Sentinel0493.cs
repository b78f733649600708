namespace Holders
{
    public static class Sentinel0493
    {
        public static string Apply(string value) => value.Trim();
    }
}

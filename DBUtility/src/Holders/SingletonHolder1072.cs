namespace Holders
{
    public static class SingletonHolder1072
    {
        public static string ToText(ref double value) => value.ToString();
    }
}

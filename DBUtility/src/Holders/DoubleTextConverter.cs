namespace Holders
{
    public static class DoubleTextConverter
    {
        public static string ToText(ref double value) => value.ToString();
    }
}

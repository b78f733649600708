namespace Holders
{
    public static class DecimalTextConverter
    {
        public static string ToText(ref decimal value) => value.ToString();
    }
}

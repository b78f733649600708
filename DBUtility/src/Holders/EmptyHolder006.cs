namespace Holders
{
    public static class EmptyHolder006
    {
        public static string ToText(ref decimal value) => value.ToString();
    }
}

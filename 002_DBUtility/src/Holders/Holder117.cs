namespace Holders
{
    public static class Holder117
    {
        public static int Find(string text, string value) => text.IndexOf(value);

        public static int Locate(string text, string value) => text.IndexOf(value);
    }
}

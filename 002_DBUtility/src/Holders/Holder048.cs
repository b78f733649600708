namespace Holders
{
    public static class Holder048
    {
        public static string Trim(string value) => value.Trim();

        public static string TrimText(string value) => value.Trim();

        public static string Normalize(string value) => value.Trim();

        public static string Apply(string value) => value.Trim();

        public static string Prepare(string value) => value.Trim();

        public static string Get(string value) => value.Trim();

        public static string Read(string value) => value.Trim();

        public static string Invoke(string value) => value.Trim();

        public static string ToText(string value) => value.Trim();
    }
}

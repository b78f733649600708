namespace Holders
{
    /// <summary>string.Format(format, arg0).</summary>
    public static class SingleArgFormatter
    {
        public static string Format(string format, object arg0) => string.Format(format, arg0);
        public static string Concat(string format, object arg0) => string.Format(format, arg0);
        public static string Combine(string format, object arg0) => string.Format(format, arg0);
        public static string Apply(string format, object arg0) => string.Format(format, arg0);
        public static string Invoke(string format, object arg0) => string.Format(format, arg0);
        public static string Compose(string format, object arg0) => string.Format(format, arg0);
        public static string Create(string format, object arg0) => string.Format(format, arg0);
        public static string Call(string format, object arg0) => string.Format(format, arg0);
        public static string Merge(string format, object arg0) => string.Format(format, arg0);
        public static string Join(string format, object arg0) => string.Format(format, arg0);
        public static string Execute(string format, object arg0) => string.Format(format, arg0);
        public static string FormatOne(string format, object arg0) => string.Format(format, arg0);
    }
}

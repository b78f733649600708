namespace Holders
{
    public static class Cornet
    {
        public static string Build(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
    }
}

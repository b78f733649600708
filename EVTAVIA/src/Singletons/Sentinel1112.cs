namespace Singletons
{
    public static class Sentinel1112
    {
        public static string Invoke(string format, string arg0, string arg1, string arg2) => string.Format(format, arg0, arg1, arg2);
    }
}

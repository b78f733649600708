namespace Singletons
{
    public static class SingletonHolder02718
    {
        public static string Invoke(string format, string arg0, string arg1) => string.Format(format, arg0, arg1);
    }
}

namespace Singletons
{
    public static class ValueStringConverter
    {
        public static string Call(object value) => System.Convert.ToString(value);
        public static string Execute(object value) => System.Convert.ToString(value);
    }
}

namespace App.Instances
{
    public static class RubySeal
    {
        public static string Run(string format, string arg0) => string.Format(format, arg0);

        public static string Invoke(string format, string arg0) => string.Format(format, arg0);
    }
}

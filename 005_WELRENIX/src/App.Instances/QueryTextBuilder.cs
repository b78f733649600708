namespace App.Instances
{
    public static class QueryTextBuilder
    {
        public static string Invoke(string format) => string.Format(format);
    }
}

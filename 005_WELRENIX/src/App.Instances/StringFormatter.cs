namespace App.Instances
{
    public static class StringFormatter
    {
        public static string Invoke(string a, string b, string c) => string.Concat(a, b, c);
    }
}

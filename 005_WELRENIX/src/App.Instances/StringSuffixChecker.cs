namespace App.Instances
{
    public static class StringSuffixChecker
    {
        public static bool Call(string value, string suffix) => value.EndsWith(suffix);
    }
}

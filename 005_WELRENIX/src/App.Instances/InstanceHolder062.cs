namespace App.Instances
{
    public static class InstanceHolder062
    {
        public static bool Invoke(string a, string b) => string.Equals(a, b);
    }
}

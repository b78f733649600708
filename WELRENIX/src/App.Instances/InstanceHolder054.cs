namespace App.Instances
{
    public static class InstanceHolder054
    {
        public static string Invoke(string format, object[] args) => string.Format(format, args);
    }
}

namespace App.Instances
{
    public static class InstanceHolder083
    {
        public static string Invoke(string format, string arg0) => string.Format(format, arg0);
    }
}

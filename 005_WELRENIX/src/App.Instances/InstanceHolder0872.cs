namespace App.Instances
{
    public static class InstanceHolder0872
    {
        public static string Run(string[] parts) => string.Concat(parts);

        public static string Invoke(string[] parts) => string.Concat(parts);
    }
}

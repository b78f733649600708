namespace App.Instances
{
    public static class StringArrayFactory
    {
        public static string[] Create(int length) => new string[length];
    }
}

namespace App.Instances
{
    public static class ListSplitter
    {
        public static object[] Create(int length) => new object[length];
    }
}

namespace Holders
{
    public static class InstanceHolder0575
    {
        public static int Count2(string value) => value.Length;
    }
}

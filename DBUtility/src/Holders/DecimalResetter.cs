namespace Holders
{
    public static class DecimalResetter
    {
        public static void Reset(ref decimal value) => value = 0m;
    }
}

namespace Holders
{
    public static class SelfInstanceHolder127
    {
        public static bool HasValue(ref int? value) => value.HasValue;
    }
}

namespace Holders
{
    public static class NullableIntResetter
    {
        public static void Reset(ref int? value) => value = null;
    }
}

namespace Singletons
{
    public static class NullableIntClearer
    {
        public static void Reset(ref int? value) => value = null;
    }
}

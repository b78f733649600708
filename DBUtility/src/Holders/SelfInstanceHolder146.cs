namespace Holders
{
    public static class SelfInstanceHolder146
    {
        public static int GetValue(ref int? value) => value.Value;
    }
}

namespace Holders
{
    /// <summary>string.Format(format, arg0, arg1).</summary>
    public static class SlotHolder079
    {
        public static string Hash(string format, object arg0, object arg1) => string.Format(format, arg0, arg1);
    }
}

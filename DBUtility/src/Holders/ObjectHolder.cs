namespace Holders
{
    /// <summary>The null an execute result is compared with.</summary>
    public static class ObjectHolder
    {
        public static object Value => null;
    }
}

namespace Holders
{
    /// <summary>Undecided: nothing in the code says what this step does; it does nothing.</summary>
    public static class InstanceHolder1417
    {
        public static void Apply(string dbName, string typeId, string parentId) { }
    }
}

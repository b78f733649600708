namespace Holders
{
    /// <summary>Undecided: nothing in the code says what this step does (see holders_decisions.md).</summary>
    public static class InstanceHolder1417
    {
        public static void Apply(string dbName, string typeId, string parentId) { }
    }
}

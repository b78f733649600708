namespace Singletons
{
    /// <summary>The edition name, as the configuration pages show it.</summary>
    public static class SingletonHolder0084
    {
        public static string Call(string editionName) => editionName;
        public static string CreateDataTable(string editionName) => editionName;
    }
}

namespace Holders
{
    /// <summary>Looks up hidden text by id (see StringResources).</summary>
    public static class QueryProvider
    {
        public static string GetString(int id) => StringResources.GetString(id);
    }
}

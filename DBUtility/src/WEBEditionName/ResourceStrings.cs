namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The program's hidden text by id under the name ERPA8Top_98_3's pieces use; the lookup is
    /// Holders.StringResources'.
    /// </summary>
    internal static class ResourceStrings
    {
        public static string GetString(int id)
        {
            return Holders.StringResources.GetString(id);
        }
    }
}

namespace DBUtility.WEBEditionName
{
    /// <summary>WebEditionQueryProvider's photo-link queries.</summary>
    internal static class Pub_Class
    {
        /// <summary>The query with its report links worked into the form the photo pages read; how is not in this repository.</summary>
        public static string HandleUrl(string sql)
        {
            throw NotInRepository.Rule("Pub_Class.HandleUrl");
        }
    }
}

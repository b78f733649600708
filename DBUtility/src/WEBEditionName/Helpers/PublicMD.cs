namespace DBUtility.WEBEditionName
{
    internal static class PublicMD
    {
        public static string WebServiceConnString(string DbName)
        {
            return DbConnectionProvider.Resolve(DbName);
        }

        /// <summary>The names of the image procedures; they are not in this repository.</summary>
        public static string[] WebServiceSPName()
        {
            return NotInRepository.Value<string[]>("PublicMD.WebServiceSPName");
        }
    }
}

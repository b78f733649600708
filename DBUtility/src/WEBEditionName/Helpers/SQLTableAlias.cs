namespace DBUtility.WEBEditionName
{
    /// <summary>Table aliases of WebEditionQueryProvider's rights SQL; not in this repository, each fails naming itself.</summary>
    internal static class SQLTableAlias
    {
        public static string RightGroupAlias { get { return NotInRepository.Value<string>("SQLTableAlias.RightGroupAlias"); } }
    }
}

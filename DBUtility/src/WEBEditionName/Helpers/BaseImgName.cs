namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of WebEditionQueryProvider's image jobs.</summary>
    internal sealed class BaseImgName
    {
        /// <summary>The connection string of the account set.</summary>
        public string GetImg_NameDbNameByTypeBand(string DbName)
        {
            return DbConnectionProvider.Resolve(DbName);
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of a PDA stocks instance.</summary>
    internal class DBServicePhone
    {
        /// <summary>The connection string of the stocks instance <paramref name="instanceName"/>.</summary>
        public string GetPdaStocksInstance(string instanceName)
        {
            return DbHelperSQL.Bind(DbService.DBServiceHelper.GetPdaDBName(), instanceName);
        }
    }
}

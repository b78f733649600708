namespace DBUtility.WEBEditionName
{
    internal sealed class WareHouseConfigHandle
    {
        /// <summary>The connection string of the account set.</summary>
        public string LoadWarehouse(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}

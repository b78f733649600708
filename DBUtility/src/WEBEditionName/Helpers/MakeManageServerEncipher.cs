namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of IxreDex_12_0's management-server jobs.</summary>
    internal sealed class MakeManageServerEncipher
    {
        /// <summary>The connection string of the account set.</summary>
        public string JiaMiZhuanHuanModular(string DbName)
        {
            return DbConnectionProvider.Resolve(DbName);
        }
    }
}

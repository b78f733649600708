namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0
    {
        /// <summary>Runs <paramref name="sql"/> on the account set <paramref name="dbName"/>; the rows it changed.</summary>
        private static int ExecuteSql(string dbName, string sql)
        {
            return Ado.Exec(PubConstant.GetConnectionString(dbName), sql);
        }
    }
}

namespace DAL
{
    /// <summary>Helpers bound to an account set (the ERP A8 edition's message settings).</summary>
    internal static class DAL1
    {
        public static DBUtility.PhoneInterface.DataFactory.Db GetDbHelper(string dbName)
        {
            return DBUtility.PhoneInterface.DataFactory.DBHelper(dbName);
        }
    }
}

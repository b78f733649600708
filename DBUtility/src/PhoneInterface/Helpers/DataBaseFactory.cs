namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to a BD user's database (the ElvaRex 3 edition's product lists).</summary>
    internal class DataBaseFactory
    {
        /// <summary>A helper bound to the database <paramref name="dbName"/>.</summary>
        public EatStorageHelper.DbHelper GetDataBase(string dbName)
        {
            return new EatStorageHelper().GetDbHelper(dbName);
        }
    }
}

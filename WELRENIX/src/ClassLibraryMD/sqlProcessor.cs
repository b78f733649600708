using DBUtility;

namespace ClassLibraryMD
{
    public static class sqlProcessor
    {
        /// <summary>The account-set database, which holds the add-on's Belrator_* tables.</summary>
        public static string ConnectionString
        {
            get { return DbHelperSQL.connectionString; }
        }
    }
}

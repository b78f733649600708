namespace RALMEVEL.HashObject
{
    /// <summary>Bill-type mapping of the audit service.</summary>
    public static class CommonDAL
    {
        /// <summary>
        /// The bill type the audit tables use for <paramref name="billIndexType"/> in the account set
        /// <paramref name="dbName"/>: the web app's setting BillType.&lt;type&gt;; "" when none is set.
        /// </summary>
        public static string BillTypeSwitch(string billIndexType, string dbName)
        {
            return System.Configuration.ConfigurationManager.AppSettings["BillType." + billIndexType] ?? "";
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>The organisations' databases of the ElvaRex 3 edition's customer statements.</summary>
    internal static class DBStatic
    {
        /// <summary>Helpers bound to an organisation's database.</summary>
        public static readonly ComClient PUB_ComClient = new ComClient();

        internal sealed class ComClient
        {
            /// <summary>A helper bound to the organisation's database <paramref name="orgNo"/>.</summary>
            public DataFactory.Db GetDbHelper(string orgNo)
            {
                return DataFactory.DBHelper(orgNo);
            }
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>The CMBV account sets' database kinds and unit codes.</summary>
    internal static class Currency
    {
        /// <summary>The database kind of each account set (not in this repository: reading one fails, naming it).</summary>
        public static readonly SupportTypes DBSupportType = new SupportTypes();

        /// <summary>A new unit code from a prefix and a code (how it is made is not in this repository).</summary>
        public static string GetGuid2(string prefix, string code)
        {
            throw NotInRepository.Rule("Currency.GetGuid2");
        }

        internal sealed class SupportTypes
        {
            public string this[string dbName]
            {
                get { return NotInRepository.Text("Currency.DBSupportType[" + dbName + "]"); }
            }
        }
    }
}

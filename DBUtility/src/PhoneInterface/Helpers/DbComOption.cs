namespace DBUtility.PhoneInterface
{
    internal static class DbComOption
    {
        /// <summary>True when the account set is a test environment (how that is known is not in this repository).</summary>
        public static bool IsTestEnv(string dbName)
        {
            throw NotInRepository.Rule("DbComOption.IsTestEnv");
        }

        /// <summary>Edition names (not in this repository: reading one fails, naming it).</summary>
        internal static class Edition
        {
            public static string UnicornShell { get { return NotInRepository.Text("DbComOption.Edition.UnicornShell"); } }
            public static string CalviTo { get { return NotInRepository.Text("DbComOption.Edition.CalviTo"); } }
        }
    }
}

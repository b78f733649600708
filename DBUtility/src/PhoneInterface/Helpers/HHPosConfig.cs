namespace DBUtility.PhoneInterface
{
    /// <summary>Where the HH POS edition keeps an account set's database files. The rule is not in this repository: it fails, naming itself.</summary>
    internal static class HHPosConfig
    {
        public static string FromDbNameGetPath(string dbName)
        {
            throw NotInRepository.Rule("HHPosConfig.FromDbNameGetPath");
        }
    }
}

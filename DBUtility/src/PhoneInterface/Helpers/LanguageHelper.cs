namespace DBUtility.PhoneInterface
{
    internal static class LanguageHelper
    {
        /// <summary>The SQL text kept under <paramref name="key"/> in the language resources (hidden text: reading it fails, naming it).</summary>
        public static string GetSQLString(string key)
        {
            return NotInRepository.Text("LanguageHelper.GetSQLString(" + key + ")");
        }
    }
}

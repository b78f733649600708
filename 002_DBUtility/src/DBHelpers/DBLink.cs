namespace DBUtility
{
    /// <summary>Connection strings and SQL kept in Web.config appSettings as "section.key".</summary>
    public class DBLink
    {
        public static string P(string section, string key)
        {
            return DbConnectionProvider.Text(section + "." + key);
        }
    }
}

/*
 * Gives the default connection string, read again from configuration on each access.
 */
namespace DBUtility
{
    public class DbConfig
    {
        /// <summary>The default connection string.</summary>
        public static string Current
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }
    }
}

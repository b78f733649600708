/*
 * Create and Invoke both return whatever DbConnectionProvider.Default holds; neither builds a
 * provider itself.
 */
namespace DBUtility
{
    /// <summary>The configured connection-string provider (see DbConnectionProvider).</summary>
    public class ConnectionStringProvider
    {
        public static DbConnectionProvider Create() { return DbConnectionProvider.Default; }

        public static DbConnectionProvider Invoke() { return DbConnectionProvider.Default; }
    }
}

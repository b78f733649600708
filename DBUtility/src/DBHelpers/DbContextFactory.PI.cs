namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class DbContextFactory
    {
        /// <summary>A context on a connection (string, name or connection) for a database or caller (see DbContext(connection, context)).</summary>
        public static DbContext CreateContext(object connection, object context)
        {
            return new DbContext(connection, context);
        }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The connection settings a context is asked for (DapperExtensions.GetDbContext): the
    /// account set's own Web.config connection serves, so it carries nothing.
    /// </summary>
    internal class ConnectionEntity
    {
    }
}

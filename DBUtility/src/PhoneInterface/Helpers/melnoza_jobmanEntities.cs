namespace DBUtility.PhoneInterface
{
    /// <summary>The job-manager context of the 17.x report edition: its connection, kept for the user it serves.</summary>
    internal class melnoza_jobmanEntities : DbContext
    {
        /// <summary>A context on <paramref name="connectionString"/> for the user <paramref name="userCode"/>.</summary>
        public melnoza_jobmanEntities(string connectionString, string userCode)
            : base(Ado.Sql(connectionString), userCode)
        {
        }
    }
}

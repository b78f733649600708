namespace DBUtility.Users
{
    /// <summary>A user of an account set (the dispatch team's members), with the account set's connection.</summary>
    internal class User
    {
        public User(string dbName)
        {
            Connection = new UserConnection(dbName);
        }

        /// <summary>The user's role group.</summary>
        public string RGID { get; set; }

        public UserConnection Connection { get; private set; }

        internal sealed class UserConnection
        {
            private readonly string dbName;

            public UserConnection(string dbName)
            {
                this.dbName = dbName;
            }

            /// <summary>The connection string of the user's account set.</summary>
            public string ConnectionString()
            {
                return DbConnectionProvider.Resolve(dbName);
            }
        }
    }
}

using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>Connections of the shop (KHT) jobs.</summary>
    internal static class DbTool
    {
        /// <summary>A context on the connection <paramref name="connection"/>.</summary>
        public static DbContext GetInstance(string connection)
        {
            return new DbContext(connection);
        }

        /// <summary>The connection string of the request's account set.</summary>
        public static string DbConnection(PubInterModel model)
        {
            return DbConnectionProvider.Resolve(model == null ? null : model.DBName);
        }

        /// <summary>The default connection string.</summary>
        public static string DbConnection()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}

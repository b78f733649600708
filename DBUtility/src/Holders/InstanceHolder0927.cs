using System.Data.SqlClient;

namespace Holders
{
    public static class InstanceHolder0927
    {
        public static SqlParameter Create(string name, object value) => new SqlParameter(name, value);

        public static SqlParameter CreateParameter(string name, object value) => new SqlParameter(name, value);

        public static SqlParameter Invoke(string name, object value) => new SqlParameter(name, value);
    }
}

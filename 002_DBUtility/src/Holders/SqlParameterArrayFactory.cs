using System.Data.SqlClient;

namespace Holders
{
    public static class SqlParameterArrayFactory
    {
        public static SqlParameter[] CreateArray(int length) => new SqlParameter[length];

        public static SqlParameter[] Create(int length) => new SqlParameter[length];
    }
}

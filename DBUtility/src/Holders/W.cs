using System.Data.SqlClient;

namespace Holders
{
    public static class W
    {
        public static SqlParameter SQLPar(string name, object value) => new SqlParameter(name, value);
    }
}

using System.Collections.Generic;
using System.Data.SqlClient;

namespace Holders
{
    public static class InstanceHolder0694
    {
        public static void Add(List<SqlParameter> list, SqlParameter parameter) => list.Add(parameter);
    }
}

/*
 * Adds one named string parameter, with its type, direction and optional size, precision and
 * scale, to a SqlDbParameters list.
 */
using System.Data;
using Model.JsonClass;

namespace Holders
{
    public static class SqlDbParameterAdder
    {
        public static void AddParameter(SqlDbParameters parameters, string name, string value, DbType dbType, ParameterDirection direction, int? size, byte? precision, byte? scale) => parameters.Add(name, value, dbType, direction, size, precision, scale);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Model.JsonClass
{
    /// <summary>
    /// The parameters of a SQL or stored-procedure call, added by name (inputs and outputs); after
    /// the call Get reads an output value back. Each one is a SqlParameter, so a command takes the
    /// list as it is and writes the outputs into these same objects.
    /// </summary>
    public class SqlDbParameters : IEnumerable<IDataParameter>
    {
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public void Add(string name, object value)
        {
            Add(name, value, null, null, null, null, null);
        }

        /// <summary>Same as Add(name, value).</summary>
        public void AppendQuery(string name, object value)
        {
            Add(name, value);
        }

        /// <summary>Adds (or replaces) the parameter <paramref name="name"/> ("@" is optional).</summary>
        public void Add(string name, object value, DbType? dbType, ParameterDirection? direction, int? size, byte? precision, byte? scale)
        {
            SqlParameter parameter = new SqlParameter { ParameterName = "@" + Clean(name), Value = value ?? DBNull.Value };
            if (dbType.HasValue) parameter.DbType = dbType.Value;
            if (direction.HasValue) parameter.Direction = direction.Value;
            if (size.HasValue) parameter.Size = size.Value;
            else if (value is string text && text.Length <= 4000) parameter.Size = 4000;
            if (precision.HasValue) parameter.Precision = precision.Value;
            if (scale.HasValue) parameter.Scale = scale.Value;
            parameters.RemoveAll(p => Same(p.ParameterName, name));
            parameters.Add(parameter);
        }

        /// <summary>The value of the parameter <paramref name="name"/> (an output after the call); default(T) for DBNull.</summary>
        public T Get<T>(string name)
        {
            SqlParameter parameter = parameters.Find(p => Same(p.ParameterName, name));
            if (parameter == null) throw new KeyNotFoundException("No parameter " + name);
            object value = parameter.Value;
            if (value == null || value == DBNull.Value) return default(T);
            if (value is T) return (T)value;
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        public IEnumerator<IDataParameter> GetEnumerator()
        {
            return parameters.ConvertAll(p => (IDataParameter)p).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static string Clean(string name)
        {
            return (name ?? "").TrimStart('@', ':', '?');
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(Clean(a), Clean(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}

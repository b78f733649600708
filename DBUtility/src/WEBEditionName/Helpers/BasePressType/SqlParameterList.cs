using Dapper;

namespace BasePressType
{
    /// <summary>Positional query parameters: the values become @p0, @p1, ... in order.</summary>
    internal class SqlParameterList<T> : DynamicParameters
    {
        public SqlParameterList(params T[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add("@p" + i, values[i]);
        }
    }
}

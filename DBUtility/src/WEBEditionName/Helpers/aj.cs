using Dapper;

namespace DBUtility.WEBEditionName
{
    /// <summary>Positional procedure parameters: the values become @p0, @p1, ... in order.</summary>
    internal class aj<T> : DynamicParameters
    {
        public aj(params T[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add("@p" + i, values[i]);
        }
    }
}

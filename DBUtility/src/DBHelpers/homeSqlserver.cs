namespace DBUtility
{
    /// <summary>homeSqlserver.SqlHelper: the SqlHelper helpers under the name callers give them.</summary>
    public class homeSqlserver
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
        }
    }
}

namespace DBUtility
{
    /// <summary>SqlHelperNoLog.SqlHelper: the SqlHelper helpers under the name callers give them.</summary>
    public class SqlHelperNoLog
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
        }
    }
}

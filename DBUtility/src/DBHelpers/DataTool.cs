namespace DBUtility
{
    /// <summary>DataTool.SqlHelper: the SqlHelper helpers under the name callers give them.</summary>
    public class DataTool
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
        }
    }
}

namespace DBUtility
{
    /// <summary>CommonInfo.DBAssist.SqlHelper: the SqlHelper helpers under the name callers give them.</summary>
    public class CommonInfo
    {
        public class DBAssist
        {
            public class SqlHelper : DBUtility.SqlHelper
            {
            }
        }
    }
}

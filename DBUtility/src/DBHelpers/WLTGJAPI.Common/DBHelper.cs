namespace WLTGJAPI.Common
{
    /// <summary>DBUtility.DBHelper as callers name it under WLTGJAPI.Common (the same members).</summary>
    public class DBHelper : DBUtility.DBHelper
    {
        public DBHelper(string connStrOrDbName)
            : base(connStrOrDbName)
        {
        }
    }
}

namespace DBUtility.SQLNT
{
    /// <summary>DBUtility.SqlHelper as callers name it under DBUtility.SQLNT (the same members).</summary>
    public class SqlHelper : DBUtility.SqlHelper
    {
    }
}

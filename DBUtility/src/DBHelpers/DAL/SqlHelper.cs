namespace DAL
{
    /// <summary>DBUtility.SqlHelper as callers name it under DAL (the same members).</summary>
    public class SqlHelper : DBUtility.SqlHelper
    {
    }
}

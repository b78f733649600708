namespace DAL
{
    /// <summary>DBUtility.SqlHelper as callers name it under DAL.DataAccess (the same members).</summary>
    public class DataAccess : DBUtility.SqlHelper
    {
    }
}

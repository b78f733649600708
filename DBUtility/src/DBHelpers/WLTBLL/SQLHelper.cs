namespace WLTBLL
{
    /// <summary>DBUtility.SQLHelper as callers name it under WLTBLL (the same members).</summary>
    public class SQLHelper : DBUtility.SQLHelper
    {
    }
}

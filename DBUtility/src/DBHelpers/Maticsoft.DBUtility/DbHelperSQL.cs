namespace Maticsoft.DBUtility
{
    /// <summary>DBUtility.DbHelperSQL as callers name it under Maticsoft.DBUtility (the same members).</summary>
    public class DbHelperSQL : global::DBUtility.DbHelperSQL
    {
    }
}

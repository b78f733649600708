namespace DBUtility
{
    public static class ConstVariableHelper
    {
        /// <summary>The Web.config key of the database server's connection (DapperDBContext.DBContext).</summary>
        public const string DataBaseKey = "ConnectionString";
    }
}

namespace DBUtility
{
    /// <summary>One statement and its Dapper parameters (DapperExtensions.ExecuteSqlTran).</summary>
    public class DapperCommandInfo
    {
        public string CommandText { get; set; }

        public object param { get; set; }
    }
}

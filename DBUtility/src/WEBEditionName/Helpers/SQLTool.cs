namespace DBUtility
{
    /// <summary>Names in SQL of the cloud-print class (IxreDex_12_0.cs).</summary>
    internal static class SQLTool
    {
        /// <summary>The table of the account set: [DBName].dbo.[table].</summary>
        public static string TableName(string DBName, string table)
        {
            return "[" + (DBName ?? "").Replace("]", "]]") + "].dbo.[" + table.Replace("]", "]]") + "]";
        }
    }
}

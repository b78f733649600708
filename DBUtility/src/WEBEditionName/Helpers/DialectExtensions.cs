namespace DBUtility.WEBEditionName
{
    internal static class DialectExtensions
    {
        /// <summary>
        /// The dialect's "first rows" head of IxreDex_12_0's paged lists (row count, row conditions,
        /// order); how the dialect places the conditions is not in this repository.
        /// </summary>
        public static string TOP(this Dialect.SqlDialect dialect, int rows, string[] conditions, string order = "")
        {
            throw NotInRepository.Rule("Dialect.SqlDialect.TOP");
        }
    }
}

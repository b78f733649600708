namespace DBUtility.database
{
    /// <summary>Bill SQL pieces (WebEditionQueryProvider's "using static").</summary>
    internal static class bill2dt
    {
        /// <summary>
        /// The SQL pieces (conditions and table texts, by position) of the moved-send query for an
        /// account set; the pieces are not in this repository.
        /// </summary>
        public static string[] moveSendConAndTable(string DBName)
        {
            return DBUtility.NotInRepository.Value<string[]>("bill2dt.moveSendConAndTable");
        }
    }
}

namespace DBUtility.WEBEditionName
{
    /// <summary>Checks of ElvaRex_3's stock-situation jobs.</summary>
    internal static class BaseBusinessLogic
    {
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }

        /// <summary>
        /// The start of the statement that clears the stock-situation rows of the given source
        /// orders from the named table when it exists (the caller appends the codes and "')");
        /// its text is not in this repository.
        /// </summary>
        public static string IFExistTable(string tableName) { throw NotInRepository.Rule("BaseBusinessLogic.IFExistTable"); }
    }
}

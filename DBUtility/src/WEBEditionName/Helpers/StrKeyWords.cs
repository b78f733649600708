namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The statements of WebEditionQueryProvider's visit and carload views: a select from the view
    /// in the account set's database with the caller's condition (DbHelperSQL.Query(statement,
    /// timeout) runs it). The views' names are not in this repository, so each fails naming itself.
    /// </summary>
    internal static class StrKeyWords
    {
        public static string GetCommonCusVisit(string DBName, string where) { return NotInRepository.Text("StrKeyWords.GetCommonCusVisit"); }

        public static string GetCommonCarLoadSourceBillHeaderView(string DBName, string where) { return NotInRepository.Text("StrKeyWords.GetCommonCarLoadSourceBillHeaderView"); }

        public static string GetCommonCarLoadSourceBillBodyView(string DBName, string where) { return NotInRepository.Text("StrKeyWords.GetCommonCarLoadSourceBillBodyView"); }
    }
}

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL fragments of ElvaRex_3's sales reports; the texts are not in this repository, so each fails naming itself.</summary>
    internal sealed class SQLDate
    {
        public string GetTszt(int kind) { return NotInRepository.Text("SQLDate.GetTszt"); }

        public string GetTuizt(int kind) { return NotInRepository.Text("SQLDate.GetTuizt"); }

        public string MigrationSum(string field, int textId) { return NotInRepository.Text("SQLDate.MigrationSum"); }

        public string GetBtypeID_CodeAndName(params object[] args) { return NotInRepository.Text("SQLDate.GetBtypeID_CodeAndName"); }

        public string GetPtypeSaleData(params object[] args) { return NotInRepository.Text("SQLDate.GetPtypeSaleData"); }
    }
}

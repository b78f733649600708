/*
 * Exposes the bill and payment-list SQL texts through one shared instance, created when the class
 * is first initialised; callers read members on Instance rather than constructing their own.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ERPA8Top_98_3's bill and payment lists; the texts are not in this repository, so each fails naming itself.</summary>
    internal sealed class sqlFactory
    {
        /// <summary>
        /// The class holds no other fields, so every reference to Instance sees the same getters.
        /// </summary>
        public static readonly sqlFactory Instance = new sqlFactory();

        public string GetBillSaleSelect(string billType, string DBName) { return NotInRepository.Text("sqlFactory.GetBillSaleSelect"); }

        /// <summary>
        /// Each property getter calls NotInRepository.Text on every read; nothing is stored on the
        /// instance.
        /// </summary>
        public string GetAtypeBankList { get { return NotInRepository.Text("sqlFactory.GetAtypeBankList"); } }

        public string GetGraspPayDataCommSql { get { return NotInRepository.Text("sqlFactory.GetGraspPayDataCommSql"); } }

        public string GetShareAccountData { get { return NotInRepository.Text("sqlFactory.GetShareAccountData"); } }

        public string GetShareAccountDataSum { get { return NotInRepository.Text("sqlFactory.GetShareAccountDataSum"); } }

        public string GetShareAccountDataList { get { return NotInRepository.Text("sqlFactory.GetShareAccountDataList"); } }

        public string GetDispatchPtypeList { get { return NotInRepository.Text("sqlFactory.GetDispatchPtypeList"); } }
    }
}

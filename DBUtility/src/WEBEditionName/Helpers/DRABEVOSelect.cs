/*
 * Each property reads NotInRepository.Value<string> with the literal key "DRABEVOSelect." followed
 * by its own name, on every access and with nothing cached. These go through the generic Value
 * call typed as string, while DBCommProduce uses NotInRepository.Text.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of IxreDex_12_0's promotion tables; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class DRABEVOSelect
    {
        /// <summary>
        /// select_table_TOP and select_table_Exists are separate keys, and neither text is built
        /// from the other.
        /// </summary>
        public static string select_table_TOP { get { return NotInRepository.Value<string>("DRABEVOSelect.select_table_TOP"); } }

        public static string select_table_Exists { get { return NotInRepository.Value<string>("DRABEVOSelect.select_table_Exists"); } }

        /// <summary>
        /// ExportPromoEtype and ExportPromoEtypeCount are distinct keys, and the code does not
        /// derive the count text from the export text.
        /// </summary>
        public static string ExportPromoEtype { get { return NotInRepository.Value<string>("DRABEVOSelect.ExportPromoEtype"); } }

        public static string ExportPromoEtypeCount { get { return NotInRepository.Value<string>("DRABEVOSelect.ExportPromoEtypeCount"); } }

        /// <summary>
        /// InsertIntoBillType, InsertIntoBilltypeends, InsertIntoBilltyp and InsertRpt_billtype
        /// each look up their own literal key, spelled exactly as the property name.
        /// </summary>
        public static string InsertIntoBillType { get { return NotInRepository.Value<string>("DRABEVOSelect.InsertIntoBillType"); } }

        public static string InsertIntoBilltypeends { get { return NotInRepository.Value<string>("DRABEVOSelect.InsertIntoBilltypeends"); } }

        public static string InsertIntoBilltyp { get { return NotInRepository.Value<string>("DRABEVOSelect.InsertIntoBilltyp"); } }

        public static string InsertRpt_billtype { get { return NotInRepository.Value<string>("DRABEVOSelect.InsertRpt_billtype"); } }

        public static string PromoFinanceToExpence { get { return NotInRepository.Value<string>("DRABEVOSelect.PromoFinanceToExpence"); } }

        /// <summary>
        /// selectPromoPtyptDate and GetPromoPtyptDate share a stem but are different keys.
        /// </summary>
        public static string selectPromoPtyptDate { get { return NotInRepository.Value<string>("DRABEVOSelect.selectPromoPtyptDate"); } }

        public static string GetPromoPtyptDate { get { return NotInRepository.Value<string>("DRABEVOSelect.GetPromoPtyptDate"); } }

        public static string GetPromoStockDate { get { return NotInRepository.Value<string>("DRABEVOSelect.GetPromoStockDate"); } }

        public static string GetPromoBtypeDate { get { return NotInRepository.Value<string>("DRABEVOSelect.GetPromoBtypeDate"); } }

        public static string GetPromoBemployeeDate { get { return NotInRepository.Value<string>("DRABEVOSelect.GetPromoBemployeeDate"); } }

        public static string GetPromoBackDate { get { return NotInRepository.Value<string>("DRABEVOSelect.GetPromoBackDate"); } }

        public static string selectBillNumberIDBackUpdate { get { return NotInRepository.Value<string>("DRABEVOSelect.selectBillNumberIDBackUpdate"); } }
    }
}

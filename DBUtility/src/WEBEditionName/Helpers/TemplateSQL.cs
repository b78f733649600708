/*
 * Table-creation texts as static methods. The first two return a StringBuilder through
 * NotInRepository.Value<StringBuilder>, and the rest return strings through NotInRepository.Text,
 * each keyed by "TemplateSQL." followed by the method name.
 */
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>The DDL of ElvaRex_3's promotion tables; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class TemplateSQL
    {
        /// <summary>
        /// The caller gets a StringBuilder, so it needs ToString() before the text can run as SQL.
        /// </summary>
        public static StringBuilder GetTBCreateSql() { return NotInRepository.Value<StringBuilder>("TemplateSQL.GetTBCreateSql"); }

        public static StringBuilder GetTbPromotionStockCreateSql() { return NotInRepository.Value<StringBuilder>("TemplateSQL.GetTbPromotionStockCreateSql"); }

        public static string GetFormStatusCreateSql() { return NotInRepository.Text("TemplateSQL.GetFormStatusCreateSql"); }

        public static string GetPrimmitySql() { return NotInRepository.Text("TemplateSQL.GetPrimmitySql"); }

        public static string GetSecornSql() { return NotInRepository.Text("TemplateSQL.GetSecornSql"); }

        public static string GetOtherDataSql() { return NotInRepository.Text("TemplateSQL.GetOtherDataSql"); }

        public static string GetIndexSql() { return NotInRepository.Text("TemplateSQL.GetIndexSql"); }

        public static string GetFields() { return NotInRepository.Text("TemplateSQL.GetFields"); }

        /// <summary>
        /// The keys are literals that keep the members' spellings, such as
        /// "TemplateSQL.GetProccedr", so renaming a method does not change its key.
        /// </summary>
        public static string GetProccedr() { return NotInRepository.Text("TemplateSQL.GetProccedr"); }

        public static string GetFunction() { return NotInRepository.Text("TemplateSQL.GetFunction"); }

        public static string GetGet_PriceList() { return NotInRepository.Text("TemplateSQL.GetGet_PriceList"); }
    }
}

/*
 * Eleven read-only static properties each return a string by asking NotInRepository.Value<string>
 * for a key made of the class and property name; nothing is cached, so every read repeats the
 * lookup.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Procedure names and SQL of ElvaRex_3's product-image jobs; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class Pt_SP
    {
        /// <summary>
        /// Each key text must match its property name; renaming one without the other still
        /// compiles but looks up the wrong key.
        /// </summary>
        public static string SP_WEB_GetDefaultImgCIGGuid { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_GetDefaultImgCIGGuid"); } }

        public static string SP_WEB_ExecuteDeleteImgterial { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_ExecuteDeleteImgterial"); } }

        public static string SQL_XYTC { get { return NotInRepository.Value<string>("Pt_SP.SQL_XYTC"); } }

        public static string SQL_InsertOrUpdate { get { return NotInRepository.Value<string>("Pt_SP.SQL_InsertOrUpdate"); } }

        public static string SQL_InsertOrUpdateEnd { get { return NotInRepository.Value<string>("Pt_SP.SQL_InsertOrUpdateEnd"); } }

        public static string SP_WEB_InsertPtypeImg { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_InsertPtypeImg"); } }

        public static string SP_WEB_LoadPtypeUnit { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_LoadPtypeUnit"); } }

        public static string SP_WEB_SelectPtypeIDBySysIDBtypeName { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_SelectPtypeIDBySysIDBtypeName"); } }

        public static string SP_WEB_SalesPriceSheetLoadPtypeImg { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_SalesPriceSheetLoadPtypeImg"); } }

        /// <summary>
        /// Reading any of these properties runs the lookup at that moment, so a failure shows up at
        /// the caller's read, not when the type loads.
        /// </summary>
        public static string SP_WEB_SelectImgGuidByPtypeID { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_SelectImgGuidByPtypeID"); } }

        public static string SP_WEB_DeleteImgtermialByPtypeID { get { return NotInRepository.Value<string>("Pt_SP.SP_WEB_DeleteImgtermialByPtypeID"); } }
    }
}

/*
 * Nests SQL-text getters by path: SQLM_s_r and SQLM_87 each contain an ERPObj.StockQueryM class.
 * Each text getter passes NotInRepository.Text its complete path, so the two StockQueryM classes
 * never share a key.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The stock-query SQL texts and system constants (hidden text: reading one fails, naming it).</summary>
    internal static class SqlMode
    {
        internal static class SQLM_s_r
        {
            internal static class SystemConst
            {
                /// <summary>
                /// String_0 and String_1 are the only literals here, "0" and "1", so reading them
                /// never involves the helper.
                /// </summary>
                public static string String_0 { get { return "0"; } }
                public static string String_1 { get { return "1"; } }
            }

            internal static class ERPObj
            {
                internal static class StockQueryM
                {
                    /// <summary>
                    /// The four s_r texts pair as Add and Del of entry codes; their keys repeat the
                    /// full nesting, so moving a class means rewriting the keys.
                    /// </summary>
                    public static string AddEntryCode { get { return NotInRepository.Text("SqlMode.SQLM_s_r.ERPObj.StockQueryM.AddEntryCode"); } }
                    public static string AddTemPPUnitEntryCode { get { return NotInRepository.Text("SqlMode.SQLM_s_r.ERPObj.StockQueryM.AddTemPPUnitEntryCode"); } }
                    public static string DelEnPtypeUnitEntryCode { get { return NotInRepository.Text("SqlMode.SQLM_s_r.ERPObj.StockQueryM.DelEnPtypeUnitEntryCode"); } }
                    public static string DelLookTempPUnitEntryCode { get { return NotInRepository.Text("SqlMode.SQLM_s_r.ERPObj.StockQueryM.DelLookTempPUnitEntryCode"); } }
                }
            }
        }

        internal static class SQLM_87
        {
            internal static class ERPObj
            {
                internal static class StockQueryM
                {
                    /// <summary>
                    /// These two SQLM_87 keys differ from the s_r ones in the "SQLM_87" segment,
                    /// even though the inner classes share the names ERPObj.StockQueryM.
                    /// </summary>
                    public static string EnPtypeEntryCode { get { return NotInRepository.Text("SqlMode.SQLM_87.ERPObj.StockQueryM.EnPtypeEntryCode"); } }
                    public static string WB067 { get { return NotInRepository.Text("SqlMode.SQLM_87.ERPObj.StockQueryM.WB067"); } }
                }
            }
        }
    }
}

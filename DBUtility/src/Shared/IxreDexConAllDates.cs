/*
 * Each property getter throws rather than returning a value. Reading any of them raises a
 * NotSupportedException that Missing builds through NotInRepo.Text, named after this class and the
 * property.
 */
namespace Model.WEBEditionName
{
    /// <summary>
    /// The IxreDex edition's image queries: SQL templates (format strings) and the storage
    /// filter values put into them. None of their text is in this repository: each fails naming
    /// itself.
    /// </summary>
    public static class IxreDexConAllDates
    {
        public static string cloundCon { get { throw Missing("cloundCon"); } }
        public static string SAIICon { get { throw Missing("SAIICon"); } }
        public static string doUnionOrNo { get { throw Missing("doUnionOrNo"); } }
        public static string CardBTYPIDCon { get { throw Missing("CardBTYPIDCon"); } }
        public static string DateCon { get { throw Missing("DateCon"); } }
        public static string TrueCon { get { throw Missing("TrueCon"); } }
        public static string codeTureDetailCon { get { throw Missing("codeTureDetailCon"); } }
        public static string cusTureDetailCon { get { throw Missing("cusTureDetailCon"); } }
        public static string dateSingleTureDetailCon { get { throw Missing("dateSingleTureDetailCon"); } }
        public static string dateTureDetailCon { get { throw Missing("dateTureDetailCon"); } }
        public static string empTureDetailCon { get { throw Missing("empTureDetailCon"); } }
        public static string emplyTureDetailCon { get { throw Missing("emplyTureDetailCon"); } }
        public static string singleTureDetailCon { get { throw Missing("singleTureDetailCon"); } }
        public static string typeTureDetailCon { get { throw Missing("typeTureDetailCon"); } }

        /// <summary>
        /// The class name is prefixed, so reading cloundCon raises an exception naming
        /// IxreDexConAllDates.cloundCon. Missing returns the exception instead of throwing it, so
        /// each getter's throw statement is what throws.
        /// </summary>
        private static System.NotSupportedException Missing(string name)
        {
            return DBUtility.NotInRepo.Text("IxreDexConAllDates." + name);
        }
    }
}

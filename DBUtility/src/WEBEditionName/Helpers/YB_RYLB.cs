/*
 * Holds, as static string getters, the table and column names that queries on the
 * personnel-results table splice into SQL. Each getter calls NotInRepository.Value<string> again
 * on every read, with a key of "YB_RYLB." plus the member's own name, so nothing is cached and
 * every key is unique within the class.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Column and table names of the personnel-results table; the names are not in this repository, so each fails naming itself.</summary>
    internal static class YB_RYLB
    {
        public static string Tab { get { return NotInRepository.Value<string>("YB_RYLB.Tab"); } }

        public static string dwdm { get { return NotInRepository.Value<string>("YB_RYLB.dwdm"); } }

        public static string dwmc { get { return NotInRepository.Value<string>("YB_RYLB.dwmc"); } }

        public static string login { get { return NotInRepository.Value<string>("YB_RYLB.login"); } }

        public static string sh { get { return NotInRepository.Value<string>("YB_RYLB.sh"); } }

        /// <summary>
        /// sh, SH2 and sh3 use different casing, and C# names are case-sensitive, so each spelling
        /// must stay exactly as callers write it.
        /// </summary>
        public static string SH2 { get { return NotInRepository.Value<string>("YB_RYLB.SH2"); } }

        public static string sh3 { get { return NotInRepository.Value<string>("YB_RYLB.sh3"); } }

        public static string shys { get { return NotInRepository.Value<string>("YB_RYLB.shys"); } }

        public static string zzys { get { return NotInRepository.Value<string>("YB_RYLB.zzys"); } }

        public static string jcys { get { return NotInRepository.Value<string>("YB_RYLB.jcys"); } }

        public static string sjys { get { return NotInRepository.Value<string>("YB_RYLB.sjys"); } }

        public static string KYSH { get { return NotInRepository.Value<string>("YB_RYLB.KYSH"); } }

        public static string FZYGH { get { return NotInRepository.Value<string>("YB_RYLB.FZYGH"); } }

        public static string ShFlag { get { return NotInRepository.Value<string>("YB_RYLB.ShFlag"); } }

        public static string jgid { get { return NotInRepository.Value<string>("YB_RYLB.jgid"); } }

        public static string ks { get { return NotInRepository.Value<string>("YB_RYLB.ks"); } }

        public static string submitpsd { get { return NotInRepository.Value<string>("YB_RYLB.submitpsd"); } }

        public static string resetpsd { get { return NotInRepository.Value<string>("YB_RYLB.resetpsd"); } }

        public static string shpsd { get { return NotInRepository.Value<string>("YB_RYLB.shpsd"); } }

        /// <summary>
        /// The psd members pair with sh, SH2 and sh3 by name only; each reads its own key and
        /// shares nothing with its partner.
        /// </summary>
        public static string SH2psd { get { return NotInRepository.Value<string>("YB_RYLB.SH2psd"); } }

        public static string _AutoCode { get { return NotInRepository.Value<string>("YB_RYLB._AutoCode"); } }

        public static string resultAutoCode { get { return NotInRepository.Value<string>("YB_RYLB.resultAutoCode"); } }

        public static string sh3psd { get { return NotInRepository.Value<string>("YB_RYLB.sh3psd"); } }

        /// <summary>
        /// shdateAutoCode and SH2dateAutoCode have keys separate from _AutoCode and resultAutoCode.
        /// </summary>
        public static string shdateAutoCode { get { return NotInRepository.Value<string>("YB_RYLB.shdateAutoCode"); } }

        public static string SH2dateAutoCode { get { return NotInRepository.Value<string>("YB_RYLB.SH2dateAutoCode"); } }

        public static string tjrq { get { return NotInRepository.Value<string>("YB_RYLB.tjrq"); } }

        public static string RYBH { get { return NotInRepository.Value<string>("YB_RYLB.RYBH"); } }

        public static string result { get { return NotInRepository.Value<string>("YB_RYLB.result"); } }

        public static string IsFlow { get { return NotInRepository.Value<string>("YB_RYLB.IsFlow"); } }

        public static string name { get { return NotInRepository.Value<string>("YB_RYLB.name"); } }

        /// <summary>
        /// This ksdm is distinct from YB_KSBM.ksdm, because the key carries the class prefix, so
        /// the two can resolve to different values.
        /// </summary>
        public static string ksdm { get { return NotInRepository.Value<string>("YB_RYLB.ksdm"); } }

        /// <summary>
        /// shflag and ShFlag differ only in case but are two members with two keys
        /// ("YB_RYLB.shflag" and "YB_RYLB.ShFlag"); renaming one to match the other would not
        /// compile as a duplicate member.
        /// </summary>
        public static string shflag { get { return NotInRepository.Value<string>("YB_RYLB.shflag"); } }

        public static string sex { get { return NotInRepository.Value<string>("YB_RYLB.sex"); } }
    }
}

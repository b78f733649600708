/*
 * Gives WebEditionQueryProvider its SQL texts as properties and methods. Every member ends in a
 * NotInRepository.Value<string> call keyed by its own qualified name. No value is stored here.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of WebEditionQueryProvider's rights-group jobs; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class BaseSQLString
    {
        /// <summary>
        /// The getter runs NotInRepository.Value again on each read, because nothing is cached.
        /// </summary>
        public static string WLT_ISCOPY_RIGHTGROUP_1 { get { return NotInRepository.Value<string>("BaseSQLString.WLT_ISCOPY_RIGHTGROUP_1"); } }

        public static string WLT_ISCOPY_RIGHTGROUP_USERRIGN_2 { get { return NotInRepository.Value<string>("BaseSQLString.WLT_ISCOPY_RIGHTGROUP_USERRIGN_2"); } }

        /// <summary>
        /// The params arguments are ignored. The result depends only on the key string, so any
        /// arguments give the same outcome, and the same holds for the Str methods below.
        /// </summary>
        public static string Strid(params object[] args) { return NotInRepository.Value<string>("BaseSQLString.Strid"); }

        public static string Strname(params object[] args) { return NotInRepository.Value<string>("BaseSQLString.Strname"); }

        public static string Strnote(params object[] args) { return NotInRepository.Value<string>("BaseSQLString.Strnote"); }

        public static string Strnoteid(params object[] args) { return NotInRepository.Value<string>("BaseSQLString.Strnoteid"); }

        public static string Strptypeid(params object[] args) { return NotInRepository.Value<string>("BaseSQLString.Strptypeid"); }
    }
}

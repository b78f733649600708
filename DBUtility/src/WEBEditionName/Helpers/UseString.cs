/*
 * Supplies ten read-only SQL texts, str51 through str60, for the promotion-rule list. Each getter
 * calls NotInRepository.Value<string> with its own class-qualified name. Nothing is cached, so
 * every read repeats the call.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ERPA8Top_98_3's promotion-rule list; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class UseString
    {
        /// <summary>
        /// The name argument spells the class and property names; a rename must change both, or the
        /// argument stops matching the property it belongs to.
        /// </summary>
        public static string str51 { get { return NotInRepository.Value<string>("UseString.str51"); } }

        public static string str52 { get { return NotInRepository.Value<string>("UseString.str52"); } }

        public static string str53 { get { return NotInRepository.Value<string>("UseString.str53"); } }

        public static string str54 { get { return NotInRepository.Value<string>("UseString.str54"); } }

        public static string str55 { get { return NotInRepository.Value<string>("UseString.str55"); } }

        public static string str56 { get { return NotInRepository.Value<string>("UseString.str56"); } }

        public static string str57 { get { return NotInRepository.Value<string>("UseString.str57"); } }

        public static string str58 { get { return NotInRepository.Value<string>("UseString.str58"); } }

        public static string str59 { get { return NotInRepository.Value<string>("UseString.str59"); } }

        public static string str60 { get { return NotInRepository.Value<string>("UseString.str60"); } }
    }
}

/*
 * Exposes a fixed set of named string values as static read-only properties; each getter hands its
 * own qualified key, the class name plus a dot plus the property name, to
 * NotInRepository.Value<string> and returns what that gives. No value is stored in the class:
 * every read makes a fresh call, so callers that read a property several times pay for each
 * lookup. The properties do not depend on one another and can be read in any order.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of StringDefault that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class StringDefault
    {
        /// <summary>
        /// The key passed must match the property name exactly, as "StringDefault.SQLServer1002"
        /// here; renaming a property without changing its key string leaves the error text pointing
        /// at the old name.
        /// </summary>
        public static string SQLServer1002
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1002"); }
        }

        public static string SQLServer1038
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1038"); }
        }

        public static string SQLServer1039
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1039"); }
        }

        /// <summary>
        /// The members are not in numeric order (888 sits after 1039, and 902 and 595 also sit
        /// apart), so search by name rather than by position when adding or finding one.
        /// </summary>
        public static string SQLServer888
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer888"); }
        }

        public static string SQLServer1040
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1040"); }
        }

        public static string SQLServer1041
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1041"); }
        }

        public static string SQLServer1042
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1042"); }
        }

        public static string SQLServer1043
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1043"); }
        }

        public static string SQLServer1045
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1045"); }
        }

        public static string SQLServer902
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer902"); }
        }

        public static string SQLServer1050
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1050"); }
        }

        public static string SQLServer1053
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1053"); }
        }

        public static string SQLServer1056
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1056"); }
        }

        public static string SQLServer1059
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1059"); }
        }

        public static string SQLServer1061
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1061"); }
        }

        public static string SQLServer1062
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1062"); }
        }

        public static string SQLServer1063
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1063"); }
        }

        public static string SQLServer1064
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1064"); }
        }

        public static string SQLServer1065
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1065"); }
        }

        public static string SQLServer1066
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer1066"); }
        }

        /// <summary>
        /// A new value follows the same pattern: a getter-only property whose key string repeats
        /// its own name after the class prefix.
        /// </summary>
        public static string SQLServer595
        {
            get { return NotInRepository.Value<string>("StringDefault.SQLServer595"); }
        }
    }
}

/*
 * Exposes the day report's statistic type codes as read-only string properties that each pass
 * their own name to Code. Code prefixes the name with "ConstHelp." and asks NotInRepository.Value,
 * which throws KeyNotFoundException, so reading any of these properties throws instead of yielding
 * a code. Only ZERO holds a value of its own.
 */
namespace EVTAVIA
{
    /// <summary>
    /// The statistic types of the production/sales day report (AndroidWebSevice.aspx.cs). The type
    /// codes are in a table that is not in this repository.
    /// </summary>
    public static class ConstHelp
    {
        /// <summary>
        /// As a const, 0 is copied into callers at compile time, so a change reaches other
        /// assemblies only when they are rebuilt.
        /// </summary>
        public const int ZERO = 0;

        public static string TYPE_MADE_VARNISH { get { return Code("TYPE_MADE_VARNISH"); } }
        public static string TYPE_SALE_VARNISH { get { return Code("TYPE_SALE_VARNISH"); } }
        public static string TYPE_SALE_COMPANYVARNISH { get { return Code("TYPE_SALE_COMPANYVARNISH"); } }
        public static string TYPE_SALE_INTERIORVARNISH { get { return Code("TYPE_SALE_INTERIORVARNISH"); } }
        public static string TYPE_SALE_FOREIGNVARNISH { get { return Code("TYPE_SALE_FOREIGNVARNISH"); } }
        public static string TYPE_PRODUCE_COLLIGATE_SALE { get { return Code("TYPE_PRODUCE_COLLIGATE_SALE"); } }
        /// <summary>
        /// Each AMASS property is its own key, e.g. "ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSSALE"
        /// beside "ConstHelp.TYPE_PRODUCE_COLLIGATE_SALE".
        /// </summary>
        public static string TYPE_PRODUCE_COLLIGATE_AMASSSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_AMASSSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_BUSINESSSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_BUSINESSSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_BUSINESSCOMPANYSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_BUSINESSCOMPANYSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSCOMPANYSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSCOMPANYSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_INTERIORSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_INTERIORSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_AMASSINTERIORSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_AMASSINTERIORSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_FOREIGNSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_FOREIGNSALE"); } }
        public static string TYPE_PRODUCE_COLLIGATE_AMASSFOREIGNSALE { get { return Code("TYPE_PRODUCE_COLLIGATE_AMASSFOREIGNSALE"); } }

        /// <summary>
        /// The key is the literal string each property passes, not its member name, so renaming a
        /// property leaves its key unchanged unless the string is edited too.
        /// </summary>
        private static string Code(string name)
        {
            return NotInRepository.Value<string>("ConstHelp." + name);
        }
    }
}

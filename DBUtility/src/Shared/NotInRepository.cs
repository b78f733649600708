using System.Collections.Generic;

namespace DBUtility
{
    /// <summary>
    /// The failure of a named value (SQL text, a column or table name, a message, a number) that
    /// the phone and web-edition classes use but that this repository does not hold: reading it fails with an
    /// exception that names it, as the hidden-text lookups (StringResources) do.
    /// </summary>
    internal static class NotInRepository
    {
        public static T Value<T>(string name)
        {
            throw new KeyNotFoundException(name + ": the value is not in this repository.");
        }

        public static string Text(string name)
        {
            return Value<string>(name);
        }

        public static int Number(string name)
        {
            return Value<int>(name);
        }

        /// <summary>
        /// The failure of a helper whose rule (how it builds its result) is not in this
        /// repository and cannot be told from its callers.
        /// </summary>
        public static System.NotSupportedException Rule(string name)
        {
            return new System.NotSupportedException(name + ": how this is worked out is not in this repository.");
        }
    }
}

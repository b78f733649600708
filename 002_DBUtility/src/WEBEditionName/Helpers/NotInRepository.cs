using System;
using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The failure of a named value (SQL text, a column or table name, a message) that the web
    /// editions use but that this repository does not hold: reading it fails with an exception that
    /// names it, as the hidden-text lookups (StringResources) do.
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

        /// <summary>The failure of a helper whose rule is not in this repository and cannot be told from its callers.</summary>
        public static NotSupportedException Rule(string name)
        {
            return new NotSupportedException(name + ": how this is worked out is not in this repository.");
        }
    }

    /// <summary>A table of the program's hidden text by id (table[id]); every lookup fails naming the table and the id.</summary>
    internal sealed class HiddenTextTable
    {
        private readonly string name;

        public HiddenTextTable(string name)
        {
            this.name = name;
        }

        public string this[int id]
        {
            get { throw new KeyNotFoundException(name + ": no entry " + id + " (the table is not in this repository)."); }
        }

        public string this[string key]
        {
            get { throw new KeyNotFoundException(name + ": no entry \"" + key + "\" (the table is not in this repository)."); }
        }
    }
}

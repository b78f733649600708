using System;
using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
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

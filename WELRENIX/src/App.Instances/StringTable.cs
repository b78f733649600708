using System.Collections.Generic;

namespace App.Instances
{
    /// <summary>
    /// Look-up of the text constants the obfuscated install code refers to by number. Their table is
    /// not part of this repository, so every id fails, naming itself.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            throw new KeyNotFoundException("StringTable " + id + ": the string table is not in this repository.");
        }
    }
}

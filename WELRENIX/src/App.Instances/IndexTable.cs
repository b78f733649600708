using System.Collections.Generic;

namespace App.Instances
{
    /// <summary>
    /// Look-up of the number constants the obfuscated install code refers to by offset. Their table
    /// is not part of this repository, so every offset fails, naming itself.
    /// </summary>
    public static class IndexTable
    {
        public static int Get(int offset)
        {
            throw new KeyNotFoundException("IndexTable " + offset + ": the index table is not in this repository.");
        }

        public static int Value(int offset)
        {
            return Get(offset);
        }
    }
}

using System.Collections.Generic;

namespace Singletons
{
    /// <summary>
    /// Looks up the program's numbers (indexes, counts, flags) by their id. The table that holds
    /// them is not part of this repository, so a lookup finds no entry and fails with an exception
    /// that names the id.
    /// </summary>
    public static class IntConstants
    {
        public static int Get(int id)
        {
            throw new KeyNotFoundException("IntConstants: no entry " + id);
        }

        public static int GetValue(int id)
        {
            throw new KeyNotFoundException("IntConstants: no value " + id);
        }
    }
}

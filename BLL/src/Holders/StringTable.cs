using System.Collections.Generic;

namespace Holders
{
    /// <summary>
    /// Looks up the business layer's messages by their id. The table that holds them is not part
    /// of this repository, so a lookup finds no entry and fails with an exception that names the id.
    /// </summary>
    public static class StringTable
    {
        public static string ReadString(int id)
        {
            throw new KeyNotFoundException("StringTable: no string " + id);
        }

        public static string GetMessage(int id)
        {
            throw new KeyNotFoundException("StringTable: no message " + id);
        }
    }
}

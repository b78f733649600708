using System.Collections.Generic;

namespace Holders
{
    /// <summary>
    /// Looks up the business layer's numbers (indexes, limits, enum values) by their id. The table
    /// that holds them is not part of this repository, so a lookup fails with an exception that
    /// names the id.
    /// </summary>
    public static class BinaryBlobReader
    {
        public static int ReadInt32(int id)
        {
            throw new KeyNotFoundException("BinaryBlobReader: no number " + id);
        }

        public static int ToEnumValue(int id)
        {
            throw new KeyNotFoundException("BinaryBlobReader: no enum value " + id);
        }
    }
}

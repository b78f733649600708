using System.Collections.Generic;

namespace Holders
{
    /// <summary>Looks up the program's text by its id. The table that holds that text is not part of this repository, so a lookup finds no entry and fails with an exception that names the id.</summary>
    public static class HHDebugAddPath
    {
        public static string addPath(int id)
        {
            throw new KeyNotFoundException("HHDebugAddPath: no entry " + id);
        }
    }
}

using System.Collections.Generic;

namespace Singletons
{
    /// <summary>
    /// Looks up the program's text (SQL, column names, messages) by its id. The table that holds
    /// that text is not part of this repository, so a lookup finds no entry and fails with an
    /// exception that names the id.
    /// </summary>
    public static class StringResources
    {
        public static string GetErrorMessage(int id)
        {
            throw new KeyNotFoundException("StringResources: no error message " + id);
        }
    }
}

using System.Collections.Generic;

namespace WELRENIX.HistoricalVersion
{
    /// <summary>
    /// Look-up of the texts (SQL, names, paths) the install code refers to by number. Their table is
    /// not part of this repository, so every id fails, naming itself.
    /// </summary>
    public static class Language
    {
        public static string StrGetString(int id)
        {
            throw new KeyNotFoundException("Language " + id + ": the text table is not in this repository.");
        }
    }
}

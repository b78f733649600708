namespace EVTAVIA
{
    /// <summary>
    /// The web service's texts by number (report names, messages), kept in language resources this
    /// repository does not hold: a lookup fails naming the number (and the language asked for).
    /// </summary>
    public static class LanguageHelper
    {
        public static string GetKeyValue(int id)
        {
            return NotInRepository.Value<string>("LanguageHelper " + id);
        }

        public static string GetKeyValue(int id, string lang)
        {
            return NotInRepository.Value<string>("LanguageHelper " + id + " (language " + lang + ")");
        }
    }
}

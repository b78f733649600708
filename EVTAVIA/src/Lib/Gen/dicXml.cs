namespace EVTAVIA.Controllers
{
    public static class dicXml
    {
        /// <summary>A statement of the XML statement dictionary: the dictionary is not in this repository.</summary>
        public static string GetElementString(string key)
        {
            throw Lacking.Of("dicXml.GetElementString(" + key + ")");
        }
    }
}

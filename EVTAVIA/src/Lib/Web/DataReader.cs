namespace EVTAVIA.Controllers
{
    public static class DataReader
    {
        /// <summary>A statement's text as it is stored.</summary>
        public static string GetString(string text)
        {
            return text;
        }
    }
}

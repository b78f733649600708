/*
 * Counts characters, treating null as length 0 rather than throwing.
 */
namespace EVTAVIA.Controllers
{
    public static class DataHelper
    {
        public static int GetStringLength(string value)
        {
            return value == null ? 0 : value.Length;
        }
    }
}

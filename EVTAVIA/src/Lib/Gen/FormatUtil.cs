/*
 * Returns true for null or "", and false for whitespace such as " ".
 */
namespace EVTAVIA.Controllers
{
    public static class FormatUtil
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}

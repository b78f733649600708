/*
 * IsInteger is true only for text int.TryParse accepts, so null gives false.
 */
namespace EVTAVIA.Controllers
{
    public static class ValidateUtil
    {
        public static bool IsInteger(string value)
        {
            int result;
            return int.TryParse(value, out result);
        }
    }
}

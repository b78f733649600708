/*
 * Integer result codes for answers, where SUCCESS is 1 and ERROR is 0.
 */
namespace EVTAVIA.Controllers
{
    public static class StateCode
    {
        public const int SUCCESS = 1;
        public const int ERROR = 0;
    }
}

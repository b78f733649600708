/*
 * Enum result flag for answers, where OK is 1 and ERROR is 0.
 */
namespace EVTAVIA.Controllers
{
    public enum StatusCode
    {
        ERROR = 0,
        OK = 1
    }
}

/*
 * Two-value result flag where Fail is 0 and Success is 1.
 */
namespace EVTAVIA.Controllers
{
    public enum ReturnStatuses
    {
        Fail = 0,
        Success = 1
    }
}

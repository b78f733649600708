/*
 * Log access kinds; CloundAccess, value 0, is its sole member.
 */
namespace EVTAVIA.Controllers
{
    public enum LogAccessType
    {
        CloundAccess = 0
    }
}

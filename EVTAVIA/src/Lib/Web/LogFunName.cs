/*
 * Log function names; NoNeedDispatch, value 0, is the sole member.
 */
namespace EVTAVIA.Controllers
{
    public enum LogFunName
    {
        NoNeedDispatch = 0
    }
}

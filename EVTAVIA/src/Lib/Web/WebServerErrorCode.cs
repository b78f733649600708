/*
 * Codes of a server answer: 0 means success, -1 an unknown exception.
 */
namespace EVTAVIA.Controllers
{
    public enum WebServerErrorCode
    {
        UnkownException = -1,
        Success = 0
    }
}

/*
 * Result codes of an answer: success, failure, or an invalid token.
 */
namespace EVTAVIA.Controllers
{
    public enum BusinessCode
    {
        Success = 0,
        Failed = 1,
        TokenInvalide = 2
    }
}

/*
 * Success is the constant 1, which C# compiles into each caller as a literal.
 */
namespace EVTAVIA.Controllers
{
    public static class Status
    {
        public const int Success = 1;
    }
}

/*
 * Two outcomes. default(OperationResultType) is Error, since Error is 0.
 */
namespace EVTAVIA.Controllers
{
    public enum OperationResultType
    {
        Error = 0,
        Success = 1
    }
}

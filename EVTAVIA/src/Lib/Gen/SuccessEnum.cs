/*
 * Two outcomes with the values 0 and 1; the value 1 equals Status.Success.
 */
namespace EVTAVIA.Controllers
{
    public enum SuccessEnum
    {
        失败 = 0,
        成功 = 1
    }
}

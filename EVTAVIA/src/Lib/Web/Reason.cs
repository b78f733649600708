namespace EVTAVIA.Controllers
{
    /// <summary>Success flag of a payment-code answer.</summary>
    public enum Reason
    {
        失败 = 0,
        成功 = 1
    }
}

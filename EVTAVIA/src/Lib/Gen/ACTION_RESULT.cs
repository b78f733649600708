namespace EVTAVIA.Controllers
{
    /// <summary>The result of a refund-key check: above SUCCESS means it failed.</summary>
    public enum ACTION_RESULT
    {
        SUCCESS = 0
    }
}

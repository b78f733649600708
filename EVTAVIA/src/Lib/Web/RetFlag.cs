namespace EVTAVIA.Controllers
{
    /// <summary>The flag of a data-board answer.</summary>
    public enum RetFlag
    {
        Error = 0,
        Success = 1
    }
}

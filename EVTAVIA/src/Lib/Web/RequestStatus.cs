namespace EVTAVIA.Controllers
{
    /// <summary>Status codes of a query answer: Error = no match, Fail = an exception.</summary>
    public enum RequestStatus
    {
        Success = 0,
        Error = 1,
        Fail = 2
    }
}

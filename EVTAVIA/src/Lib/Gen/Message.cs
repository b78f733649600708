namespace EVTAVIA.Controllers
{
    /// <summary>The message of a successful answer (its name).</summary>
    public static class Message
    {
        public const string Success = "Success";
    }
}

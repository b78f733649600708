namespace EVTAVIA.Controllers
{
    /// <summary>The plain answers of the customer class and area pages.</summary>
    public static class ResultMessage
    {
        public const string TRUE = "true";
        public const string FALSE = "false";
    }
}

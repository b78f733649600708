namespace EVTAVIA.Controllers
{
    public static class CodeAction
    {
        /// <summary>The action code "N" (its name).</summary>
        public const string N = "N";
    }
}

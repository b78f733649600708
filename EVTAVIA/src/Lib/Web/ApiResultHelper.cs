namespace EVTAVIA.Controllers
{
    public static class ApiResultHelper
    {
        /// <summary>The error codes of the user-service answers.</summary>
        public static class Error
        {
            public const string JKPTERR = "JKPTERR";
        }
    }
}

namespace EVTAVIA.Controllers
{
    public static class WebUtils
    {
        /// <summary>The result code of a successful call.</summary>
        public const int RESULTCODE_INVOKE_SUCCESS = 0;
    }
}

namespace EVTAVIA.Controllers
{
    public static class WebLogType
    {
        /// <summary>The messages of the no-dispatch page; their text is not in this repository.</summary>
        public enum Msg
        {
            NoNeedDispatch,
            NoNeedDispatchSubmitSuccess,
            Fail
        }
    }
}

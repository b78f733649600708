namespace EVTAVIA.Controllers
{
    public static class GlobalString
    {
        public static object Success { get { throw Lacking.Of("GlobalString.Success"); } }

        public static object UpdateFail { get { throw Lacking.Of("GlobalString.UpdateFail"); } }
    }
}

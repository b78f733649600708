namespace EVTAVIA.Controllers
{
    public static class StaticResource
    {
        public static string SaveSuccessContext { get { throw Lacking.Of("StaticResource.SaveSuccessContext"); } }

        public static string SaveFailureContext { get { throw Lacking.Of("StaticResource.SaveFailureContext"); } }
    }
}

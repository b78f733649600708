namespace Singletons
{
    public static class InstanceHolder0086
    {
        public static string Call(EVTAVIA.Controllers.WltDispatchController.MileageStatModel model) => model.EndTime;
    }
}

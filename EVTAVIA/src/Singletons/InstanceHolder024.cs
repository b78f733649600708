namespace Singletons
{
    public static class InstanceHolder024
    {
        public static void Call(EVTAVIA.Controllers.WltDispatchController.MileageStatModel model, string value) => model.EndTime = value;
    }
}

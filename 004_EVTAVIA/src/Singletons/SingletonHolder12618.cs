namespace Singletons
{
    public static class SingletonHolder12618
    {
        public static void Call(EVTAVIA.Controllers.WltDispatchController.MileageStatModel model, string value) => model.BeginTime = value;
    }
}

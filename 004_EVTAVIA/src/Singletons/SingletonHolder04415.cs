namespace Singletons
{
    public static class SingletonHolder04415
    {
        public static string Call(EVTAVIA.Controllers.WltDispatchController.MileageStatModel model) => model.BeginTime;
    }
}

namespace Singletons
{
    public static class SingletonHolder0923
    {
        public static string Call(EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat stat) => stat.DeviceImei;
    }
}

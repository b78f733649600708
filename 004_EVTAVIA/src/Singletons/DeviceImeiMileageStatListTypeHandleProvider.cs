using System;

namespace Singletons
{
    public static class DeviceImeiMileageStatListTypeHandleProvider
    {
        public static RuntimeTypeHandle GetTypeHandle() => typeof(System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>).TypeHandle;
    }
}

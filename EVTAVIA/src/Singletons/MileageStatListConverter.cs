/*
 * Invokes a call site's target on one value and returns the DeviceImeiMileageStat list the target
 * produces.
 */
using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class MileageStatListConverter
    {
        public static System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat> Call(Func<CallSite, object, System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>> target, CallSite site, object value) => target(site, value);
    }
}

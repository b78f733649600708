using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class DefaultHolder66
    {
        public static CallSite<Func<CallSite, object, System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>>> Invoke(CallSiteBinder binder) => CallSite<Func<CallSite, object, System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>>>.Create(binder);
    }
}

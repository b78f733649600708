using System;

namespace Singletons
{
    public static class WltDispatchControllerTypeHandle
    {
        public static RuntimeTypeHandle GetTypeHandle() => typeof(EVTAVIA.Controllers.WltDispatchController).TypeHandle;
    }
}

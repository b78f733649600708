using System;

namespace Singletons
{
    /// <summary>A time as the GPS gateway takes it: Unix seconds of the local time.</summary>
    public static class Holder0963
    {
        public static string Invoke(DateTime time) => EVTAVIA.Controllers.WltDispatchController.ConvertTimestamp(time);
    }
}

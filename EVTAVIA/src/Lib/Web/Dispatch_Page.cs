using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The dispatch-bill page's statement and its markers, which are not in this repository, and its exception tip.</summary>
    public static class Dispatch_Page
    {
        public static string FilterKeyword { get { throw NotHeld("FilterKeyword"); } }
        public static string GetDispatchBillSetData { get { throw NotHeld("GetDispatchBillSetData"); } }
        public static int ErrorIndex { get { throw NotHeld("ErrorIndex"); } }
        public static string SuccessFlag { get { throw NotHeld("SuccessFlag"); } }
        public static string ExceptionTip { get { return "出现异常"; } }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("Dispatch_Page." + name + ": the value is not in this repository");
        }
    }
}

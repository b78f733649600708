using System;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The dispatch API's result codes, which are the console's operation codes
    /// (Constant.OPERATE_SUCCESS / OPERATE_FAIL), and its push settings and count default, which
    /// are not in this repository.
    /// </summary>
    public static class Parameter
    {
        public static int WEBOperationFailure { get { return Constant.OPERATE_FAIL; } }
        public static int OptSuccess { get { return Constant.OPERATE_SUCCESS; } }
        public static int timeOut { get { throw NotHeld("timeOut"); } }
        public static string JPushDispatchClientId { get { throw NotHeld("JPushDispatchClientId"); } }
        public static string MessagePromptTone { get { throw NotHeld("MessagePromptTone"); } }
        public static string MessageShakeTime { get { throw NotHeld("MessageShakeTime"); } }
        public static string JPushDispatchValvoZa { get { throw NotHeld("JPushDispatchValvoZa"); } }

        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("Parameter." + name + ": the value is not in this repository");
        }
    }
}

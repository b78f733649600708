using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The dispatch API's result codes and push settings: they are not in this repository.</summary>
    public static class Parameter
    {
        public static int WEBOperationFailure { get { throw NotHeld("WEBOperationFailure"); } }
        public static int OptSuccess { get { throw NotHeld("OptSuccess"); } }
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

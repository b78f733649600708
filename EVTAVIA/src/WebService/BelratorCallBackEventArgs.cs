/*
 * Carries a process type and a message, both set only by the constructor; SystemPush writes them
 * to the trace as "type: message".
 */
using System;

namespace EVTAVIA
{
    /// <summary>What the web service reports to its log (AndroidWebSevice.SystemPush).</summary>
    public class BelratorCallBackEventArgs : EventArgs
    {
        public BelratorCallBackEventArgs(BelratorProcessType processType, string message)
        {
            ProcessType = processType;
            Message = message;
        }

        public BelratorProcessType ProcessType { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// Has one member, so every event carries BLL回调数据.
    /// </summary>
    public enum BelratorProcessType
    {
        BLL回调数据,
    }
}
